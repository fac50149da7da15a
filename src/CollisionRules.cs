using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Handles the player's hits with traffic, which end the run, and passes through scoring traffic,
/// which add points.
/// </summary>
public class CollisionRules : MonoBehaviour
{
 
	public GameObject image;
	public static GameObject LevelFailed;
	public GameObject CAnimation;
	Animator animText;
	
	public Text Score;
	/// <summary>
	/// Static so the running score is shared with other scripts and compared against the saved high
	/// score on a crash.
	/// </summary>
	public static int CountScore = 0;
	bool isTrig = false;
	public static bool cam = false;

	float count = 3f;
	public Transform camTransform;

	public float shakeDuration = 0f;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;

	Vector3 originalPos;
	
	void Awake()
	{
		if (camTransform == null)
		{
			// Falls back to this object's own transform when no camera transform is assigned in
			// the inspector.
			camTransform = GetComponent<Transform>();
		}
	}

	void OnEnable()
	{
		// The resting position that Shake returns the camera to afterwards.
		originalPos = camTransform.localPosition;
	}

	void Shake()
	{
		// The loop runs within a single frame, so Time.deltaTime does not change between passes
		// and no intermediate offset is ever drawn.
		while (shakeDuration > 0)
		{
			camTransform.localPosition = originalPos + (UnityEngine.Random.insideUnitSphere * shakeAmount);
			shakeDuration -= Time.deltaTime;
		}

		shakeDuration = 0f;
		camTransform.localPosition = originalPos;
	}

	void Start()
	{
		GameObject tAnimText = GameObject.FindGameObjectWithTag("Broken");
		animText = CAnimation.GetComponent<Animator>();
	}

	void Update()
	{
	}

	IEnumerator Delay()
	{
		while (true)
		{
			yield return new WaitForSeconds(1);
		}
	}

	void OnCollisionEnter(Collision col)
	{
		float X = transform.position.x;
		float Y = transform.position.y;
		float Z = transform.position.z;
		float min = -182f; // values provided by the checkpoint , first line and last lines (182 - 156 == 26)
		float max = -156f;
		float step = 0.15f; //step speed in each check point
		float step2 = 0.2f;
		float maxStart = Z;
		float maxEnd = Z + 1280; //end camera movement 1280 units ahead on z -axis



		if (col.gameObject.tag == "Traffic") //When the player vehicle collides with the traffic
		{
			cam = true;

            image.SetActive(true);
			CarController2.source.mute = true;
			CarController2.isCollide = true;
			
			// The high score is stored only when beaten, under the "Hscore" key, so it persists
			// between sessions.
			if (CollisionRules.CountScore > CarController2.HighScore)
			{
				CarController2.HighScore = CollisionRules.CountScore;
				PlayerPrefs.SetInt("Hscore", CarController2.HighScore);
			}
			CameraShake.isShake = true;

             //So that update funtion must not run , An Image setActive true ,Background music played false and the collided animation plays


        }
        
	}

    void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("ScoreTraffic")) // Score is incremented when the player vehicle crosses the yellow colored traffic
		{
			// Stopping the pending reset first means quick successive passes restart the
			// half-second timer instead of hiding the animation early.
			StopCoroutine("AniReset"); // co routine to stop and start the sequence
			isTrig = true;
			// Each marked vehicle passed adds 10 points.
			CountScore += 10;
			Score.text = CountScore.ToString();


            CAnimation.SetActive(true); //each time the yellow colored traffic is collided visual animation is played & stopped.
            CAnimation.GetComponent<Animator>().SetBool("CTrue", true); 
			
			
            StartCoroutine("AniReset");

		}

	}

	void anim()
	{
		CAnimation.GetComponent<Animator>().SetBool("CTrue", false);
		CAnimation.SetActive(false);
	}

	/// <summary>
	/// Hides the score animation half a second after the last pass.
	/// </summary>
	IEnumerator AniReset()
	{
		yield return new WaitForSeconds(0.5f);
		anim();
	}


}
