/*
 * Moves on from a finished level: each Levels method restores normal time, increments the static
 * StageLevels.count and loads scene 1, 2 or 3.
 */
using UnityEngine;

public class NextLevels : MonoBehaviour {

	public GameObject NextLevel;
	// Use this for initialization
	void Start () {
		NextLevel.SetActive (false);
	}

	public void Levels(){
		Time.timeScale = 1;
		StageLevels.count ++ ;
		Application.LoadLevel (1);
	}
	public void Levels2(){
		Time.timeScale = 1;
		StageLevels.count ++ ;
		Application.LoadLevel (2);
	}
	public void Levels3(){
		Time.timeScale = 1;
		StageLevels.count ++ ;
		Application.LoadLevel (3);
	}

}
