/*
 * Plays a click clip whenever the Button on the same object is pressed, using a listener added in
 * Start. Sound and NoSound switch all game audio on or off through the global AudioListener.volume
 * and swap two icon objects.
 */
using UnityEngine;
using UnityEngine.UI;
public class OnClickSound : MonoBehaviour {
	public GameObject SoundOn,SoundOff;
	int count;
	bool isClicked;
	public AudioClip sound;
	Button buton;
	AudioSource source1;
	AudioSource source2;
    GameObject[] soundClicks;
	Button button
	{
		get { return GetComponent<Button>(); }
	}

    void Awake ()
    {
	if (soundClicks == null)
        {
           soundClicks = GameObject.FindGameObjectsWithTag ("SoundClick");
       }
	}

	void Start () 
	{
		source1 = GetComponent<AudioSource>();
		source1.clip = sound;
		source1.playOnAwake = false;

		// GetComponent returns the same first AudioSource as above, so source1 and source2 refer
		// to one component.
		source2 = GetComponent<AudioSource>();
		source2.clip = sound;
		source2.playOnAwake = false;

		button.onClick.AddListener (() => {
			PlaySound();});
	}

	void PlaySound()
    {
        source1.PlayOneShot(sound);
        source2.PlayOneShot(sound);
    }

	public void Sound(){
		AudioListener.volume = 1;
		SoundOff.SetActive (false);
		SoundOn.SetActive (true);
	}
	public void NoSound(){
		AudioListener.volume = 0;
		SoundOff.SetActive (true);
		SoundOn.SetActive (false);
	}

}
