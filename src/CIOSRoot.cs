using UnityEngine;

/// <summary>
/// Receives the phone's messages: "share_finish" ends a share.
/// </summary>
public class CIOSRoot : MonoBehaviour {
	public static CIOSRoot INSTANCE = null;

	void Awake(){
		INSTANCE = this;
	}

	public void Recieve(string msg){
		if(msg == "share_finish"){
			ShareManager.INSTANCE.ShareSuccess();
		}
	}
}
