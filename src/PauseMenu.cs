/*
 * Pauses a running level by setting Time.timeScale to 0 and muting the race object's AudioSource.
 * From the pause panel the player can resume or leave for scene 0. Escape always calls PauseClick,
 * even when the game is already paused.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public GameObject PausePanel;
	AudioSource source;
	public AudioClip sound;
	public GameObject race;
	// Use this for initialization
	void Start () {
		source=GetComponent<AudioSource> ();
		PausePanel.SetActive (false);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallTopCentre ();

	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			PauseClick ();
		}
	}

	public void PauseClick(){
		race.GetComponent<AudioSource> ().mute = true;
		Time.timeScale = 0f;
		PausePanel.SetActive (true);

	}
	public void MainMenu(){
		source.PlayOneShot (sound);
		// LoadLevel does not end this method, so timeScale still gets set back to 1. Unity keeps
		// timeScale across scenes, so skipping this would carry the pause into the menu.
		Application.LoadLevel (0);
		Time.timeScale=1;
		AdsManager.Instance.DestroyNativeSmallTopCentre ();

	}
	public void FailedMainMenu()
	{
		source.PlayOneShot (sound);
		Application.LoadLevel(0);
		Time.timeScale = 1;
	}
	public void Continue(){
		race.GetComponent<AudioSource> ().mute = false;
		source.PlayOneShot (sound);
		PausePanel.SetActive(false);
		Time.timeScale=1;
	}
}
