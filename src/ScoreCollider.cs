/*
 * Adds 10 points each time a Player-tagged collider enters this trigger and shows the total, so
 * three passes show 30.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCollider : MonoBehaviour
{	
	Text mytext;
	public Text Score;
	int CountScore;

	void Start ()
	{
		if (Score == null)
			Score=GetComponent<Text> ();
	}
	void FixedUpdate ()
	{
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("Player")){
			CountScore+=10;
			Score.text = CountScore.ToString ();
		}
	}
}
