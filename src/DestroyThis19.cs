/*
 * Plays this object's AudioSource when something tagged "Player" hits it, and each physics step
 * hides the object once its z drops below CarController2.JeepPos.
 */
using UnityEngine;

public class DestroyThis19 : MonoBehaviour
{
	float pos;
	public GameObject car19;
    AudioSource source;
    AudioClip sound;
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
        // The test is strict: with JeepPos 100, z 99.9 hides it but z 100 does not.
        if (pos < CarController2.JeepPos) { 
		
			gameObject.SetActive(false);
			
		}
	}
}
