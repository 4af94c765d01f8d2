using UnityEngine;

/// <summary>
/// The menu cameras, among them the one that shows a weapon.
/// </summary>
public class CameraController : MonoBehaviour {
	public GameObject cameraGun3;

	public void HideCameraGun3(){
		cameraGun3.SetActive(false);
	}
}
