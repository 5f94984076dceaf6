/**
Play sound when animation is activated
*/

using UnityEngine;

public class AnimSound : MonoBehaviour {

	//Choose Sound:
	public AudioClip animSound; 

	// Use this for initialization
	void Start () {
	
	}
	//OnEnable
	void OnEnable () {
			// Plays only when the saved "isSound" setting is exactly 1.
			if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(animSound);
	}
}
