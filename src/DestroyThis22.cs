/*
 * Plays its sound when something tagged "Player" hits it. Once its z falls below
 * CarController2.JeepPos, it brings the AreaManager.Traffic group out ahead of the jeep, sets
 * Traffic1Active, hides AreaManager.Traffic2 and hides itself. DestroyThis11 does the reverse
 * swap.
 */
using UnityEngine;

public class DestroyThis22 : MonoBehaviour
{
	float pos;
	public GameObject car22;
	public GameObject Traffic;
	public static bool Traffic1Active = false;
	AudioSource source;
	AudioClip sound;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject carLast;

	// Start is called before the first frame update
	void Start()
	{
		source = GetComponent<AudioSource>();
	}

	void OnCollisionEnter(Collision col)
	{

		if (col.gameObject.tag == "Player")
		{

			source.Play();
		}


	}


	void FixedUpdate()
	{
		pos = transform.position.z;
		CheckPassed();
	}

	void CheckPassed()
	{ if (pos < CarController2.JeepPos)
		{
			// With JeepPos 500 the group lands at (-358, 10.31798, 1200).
			AreaManager.Traffic.transform.position = new Vector3(-358f, 10.31798f, CarController2.JeepPos + 700f);
			AreaManager.Traffic.SetActive(true);
			
			// Turns on children 0 to 10, so Traffic needs at least 11 children or GetChild fails.
			for(int i = 0; i < 11; i++)
			{
				AreaManager.Traffic.transform.GetChild(i).gameObject.SetActive(true);
			}
			Traffic1Active = true; 
			AreaManager.Traffic2.SetActive(false);
			// Hiding itself last stops its FixedUpdate, so the group is moved only once per
			// activation.
			gameObject.SetActive(false);
		   



		}
	}
}
