/*
 * Switches a background-music AudioSource on and off and keeps two icon objects in step: MusicON
 * and MusicOFF swap the icons, then play or stop the source.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public GameObject MusicOn,MusicOff;
	AudioSource source;
	AudioClip clip;

	void Start () {
		source = GetComponent<AudioSource>();
		MusicOn.SetActive (true);
		MusicOff.SetActive (false);
	}

	public void GameMusic(){
		if(source.isPlaying){
			source.Stop ();
		}
		else
			source.Play ();
	}
	public void MusicON(){
		MusicOn.SetActive (true);
		MusicOff.SetActive (false);
		source.Play ();
	}
	public void MusicOFF(){
		MusicOn.SetActive (false);
		MusicOff.SetActive (true);
		source.Stop ();
	}
}
