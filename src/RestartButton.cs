/*
 * Reloads the current scene to retry a level. The three Restart methods all take the same steps:
 * click sound, normal time speed, a reset of shared static state, then the reload.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {
	AudioSource source;
	public AudioClip sound;
	public void Restart(){
		source = GetComponent<AudioSource> ();
		source.PlayOneShot (sound);
		Time.timeScale = 1f;
        // A scene load does not reset static fields, so the collision flag and the score are
        // cleared by hand before reloading.
        CarController2.isCollide = false;
        CollisionRules.CountScore = 0;
        
        Application.LoadLevel(Application.loadedLevel);

	}
	public void Restart2 ()
	{
		source = GetComponent<AudioSource> ();
		source.PlayOneShot (sound);
		Time.timeScale = 1f;
        CarController2.isCollide = false;
        CollisionRules.CountScore = 0;
        
        Application.LoadLevel (Application.loadedLevel);
	}
	public void Restart3 ()
	{
		source = GetComponent<AudioSource> ();
		source.PlayOneShot (sound);
		Time.timeScale = 1f;
        CarController2.isCollide = false;
        CollisionRules.CountScore = 0;
        
        Application.LoadLevel (Application.loadedLevel);
	}
}
