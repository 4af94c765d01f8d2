using System;
using System.Net.Http;
using UnityEngine;

/// <summary>
/// Fetches a text over HTTP in its first frame, then calls success or failed with itself. Either
/// may be null.
/// </summary>
public class WebTextRequest : MonoBehaviour {
	private static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

	public string text;
	private string url;
	private Action<WebTextRequest> success;
	private Action<WebTextRequest> failed;

	/// <summary>
	/// Returns the object that holds the request.
	/// </summary>
	public static GameObject Request(string url, Action<WebTextRequest> success, Action<WebTextRequest> failed){
		GameObject go = new GameObject("WebTextRequest");
		WebTextRequest web = go.AddComponent<WebTextRequest>();
		web.url = url;
		web.success = success;
		web.failed = failed;
		return go;
	}

	void Start(){
		Action<WebTextRequest> end = success;
		try{
			text = client.GetStringAsync(url).Result;
		}
		catch(Exception e){
			Debug.Log(url + ": " + e.GetBaseException().Message);
			end = failed;
		}
		if(end != null){
			end(this);
		}
	}
}
