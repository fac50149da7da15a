/*
 * Plays its sound when something tagged "Player" hits it. Once its z falls below
 * CarController2.JeepPos, it brings the AreaManager.Traffic2 group out ahead of the jeep, hides
 * AreaManager.Traffic, sets Traffic2Active and hides itself. DestroyThis22 does the reverse swap.
 */
using UnityEngine;

public class DestroyThis11 : MonoBehaviour
{
	float pos;
	public GameObject car11;
	public GameObject Traffic2;
	public static bool Traffic2Active = false;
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
	{
		if (pos < CarController2.JeepPos)
		{
			// With JeepPos 500 the group lands at (-712, 115, 1600).
			AreaManager.Traffic2.transform.position = new Vector3(-712f, 115f, CarController2.JeepPos + 1100f);
			AreaManager.Traffic2.SetActive(true);
			
			// Turns on children 0 to 10, so Traffic2 needs at least 11 children or GetChild fails.
			for (int i = 0; i < 11; i++)
			{
				AreaManager.Traffic2.transform.GetChild(i).gameObject.SetActive(true);
			}
			AreaManager.Traffic.SetActive(false);

			Traffic2Active = true;

			// Hiding itself last stops its FixedUpdate, so the group is moved only once per
			// activation.
			gameObject.SetActive(false);



		}
	}
}
