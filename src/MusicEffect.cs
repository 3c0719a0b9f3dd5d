using UnityEngine;

public class MusicEffect : MonoBehaviour {
	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// Runs every frame and needs a GameObject named GameStats carrying Settings, else it throws.
	if (GameObject.Find ("GameStats").GetComponent<Settings> ().MusicOff == 0) {
			GetComponent<AudioSource> ().enabled = true;
			if (GetComponent<AudioSource> ().mute == true) {
				GetComponent<AudioSource> ().mute = false;
			}
		} else {
			// Disabling the source stops playback; re-enabling it while muted would stay silent,
			// so mute is cleared.
			GetComponent<AudioSource> ().enabled = false;
		}
	}
}
