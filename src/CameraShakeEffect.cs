using UnityEngine;

/// <summary>
/// The message box's shake; the box only holds it.
/// </summary>
public class CameraShakeEffect : MonoBehaviour {
}
