using UnityEngine;

public class BackAudio : MonoBehaviour {
	AudioSource au;
	static int DestroyBackground;
	// Use this for initialization
	void Start () {
		au = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame so toggling the setting takes effect at once. A missing key reads as
		// 0, meaning music on.
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			au.playOnAwake=true;
			if (!au.isPlaying) {
				au.Play();
			}
		}
		else if(PlayerPrefs.GetInt("SoundOnOff") == 1){
			// Any value other than 0 or 1 leaves playback as it is.
			au.playOnAwake=false;
			au.Stop();
		}

	}
}
