using UnityEngine;

/// <summary>
/// The jeep's state that the traffic, road and score scripts read: its z, whether it has crashed, its
/// race music, the saved high score and the tilt.
/// </summary>
public class CarController2 : MonoBehaviour {
	public static float JeepPos;
	public static bool isCollide;
	public static AudioSource source;
	public static int HighScore;
	public static Vector3 steering;

	void Awake () {
		// Set before any first frame, so a new stage never compares against the last run's z.
		JeepPos = transform.position.z;
		source = GetComponent<AudioSource> ();
		HighScore = PlayerPrefs.GetInt ("Hscore");
	}

	void Update () {
		JeepPos = transform.position.z;
		steering = Input.acceleration;
	}
}
