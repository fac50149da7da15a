/*
 * Starts a chosen level. Each public LevelN method, one per level from 1 to 30, stores N in the
 * static count, clears the static CarController2.isCollide flag, restores normal time speed and
 * loads the scene for that level's stage. Because count is static, it keeps its value across the
 * scene load, and NextLevels increments it to move on.
 */
using UnityEngine;
public class StageLevels : MonoBehaviour {
    /// <summary>
    /// Holds the selected level number and is 0 until a level button is pressed. Being static,
    /// every component in every scene sees the same value, and a scene load does not reset it.
    /// </summary>
    public static int count = 0;
    void Update () {
	}

	/// <summary>
	/// timeScale is reset because pausing leaves it at 0 and Unity keeps it across scene loads.
	/// isCollide is cleared for the same reason, since static fields survive the load.
	/// </summary>
	public void Level1(){
		// This stops only the coroutines started by this StageLevels component, and Level1 is the
		// only method that does it.
		StopAllCoroutines();
		Time.timeScale = 1;
        CarController2.isCollide = false;
        // Levels 1–10 all load scene index 2, so count is the only value that differs between them
        // here.
        count = 1;
		Application.LoadLevel (2);
	}
	public void Level2(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 2;
		Application.LoadLevel (2);
	}
	public void Level3(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 3;
		Application.LoadLevel (2);
	}
	public void Level4(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 4;
		Application.LoadLevel (2);
	}
	public void Level5(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 5;
		Application.LoadLevel (2);
	}
	public void Level6(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 6;
		Application.LoadLevel (2);
	}
	public void Level7(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 7;
		Application.LoadLevel (2);
	}
	public void Level8(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 8;
		Application.LoadLevel (2);
	}
	public void Level9(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 9;
		Application.LoadLevel (2);
	}
	public void Level10(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 10;
		Application.LoadLevel (2);
	}
//	*************		STAGE 2		****************
	public void Level11(){
		// Stage 2 levels 11–20 set count to 11–20 and load scene index 3.
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 11;
		Application.LoadLevel (3);
	}
	public void Level12(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 12;
		Application.LoadLevel (3);
	}
	public void Level13(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 13;
		Application.LoadLevel (3);
	}
	public void Level14(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 14;
		Application.LoadLevel (3);
	}
	public void Level15(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 15;
		Application.LoadLevel (3);
	}
	public void Level16(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 16;
		Application.LoadLevel (3);
	}
	public void Level17(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 17;
		Application.LoadLevel (3);
	}
	public void Level18(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 18;
		Application.LoadLevel (3);
	}
	public void Level19(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 19;
		Application.LoadLevel (3);
	}
	public void Level20(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 20;
		Application.LoadLevel (3);
	}
//	**************		STAGE 3		*****************
	public void Level21(){
		// Stage 3 levels 21–30 set count to 21–30 and load scene index 4, so Level25 leaves count
		// = 25 with scene 4 loaded.
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 21;
		Application.LoadLevel (4);
	}
	public void Level22(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 22;
		Application.LoadLevel (4);
	}
	public void Level23(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 23;
		Application.LoadLevel (4);
	}
	public void Level24(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 24;
		Application.LoadLevel (4);
	}
	public void Level25(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 25;
		Application.LoadLevel (4);
	}
	public void Level26(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 26;
		Application.LoadLevel (4);
	}
	public void Level27(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 27;
		Application.LoadLevel (4);
	}
	public void Level28(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 28;
		Application.LoadLevel (4);
	}
	public void Level29(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 29;
		Application.LoadLevel (4);
	}
	public void Level30(){
		Time.timeScale = 1;
        CarController2.isCollide = false;
        count = 30;
		Application.LoadLevel (4);
	}
}
