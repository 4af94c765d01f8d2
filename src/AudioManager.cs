using UnityEngine;

/// <summary>
/// Plays the menus' sounds by their resource path.
/// </summary>
public class AudioManager : MonoBehaviour {
	public static AudioManager INSTANCE = null;

	public AudioSource audioSource;

	void Awake(){
		INSTANCE = this;
	}

	public void Play(string path){
		audioSource.PlayOneShot(Resources.Load<AudioClip>(path));
	}
}
