using System;
using UnityEngine;

/// <summary>
/// Hands a click's request (MOREGAME, SHARE,file or EXIT) to the phone's activity.
/// </summary>
public class ActivityMessage : MonoBehaviour {
	public static ActivityMessage INSTANCE = null;

	void Awake(){
		INSTANCE = this;
	}

	/// <summary>
	/// success gets the request once the activity takes it; failed gets it when there is no
	/// activity or the call fails. Null callbacks are skipped.
	/// </summary>
	public void SendClickRequest(string request, AndroidJavaObject activity, Action<string> success, Action<string> cancel, Action<string> failed){
		Action<string> end = failed;
		if(activity != null){
			try{
				activity.Call("onClickRequest", request);
				end = success;
			}
			catch(Exception e){
				Debug.Log(e.Message);
			}
		}
		if(end != null){
			end(request);
		}
	}
}
