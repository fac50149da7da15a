/*
 * Drives the main menu scene. It shows the stored high score and moves between the main menu, the
 * stage menu and three stage panels by switching GameObjects on and off. It also hides the lock
 * overlay on each level according to progress saved in PlayerPrefs. Buttons call the public
 * methods, while Update treats Escape as a back action and re-applies the unlock state every
 * frame. Ad calls go through the shared AdsManager.Instance at start and whenever the menu
 * changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour {

	/// <summary>
	/// Start activates only MainMenu, and each button handler turns one screen off as it turns
	/// another on, so normally one of these screens is active. Update reads activeSelf to tell
	/// which one that is.
	/// </summary>
	public GameObject MainMenu, StageMenu, Stage1Panel, Stage2Panel,Stage3Panel, QuitPanel;
	public AudioClip sound;
	/// <summary>
	/// These are the lock overlays for levels 2–10, 12–20 and 22–30, and Update unlocks a level by
	/// deactivating its overlay. Levels 1, 11 and 21 have no overlay here, so this script never
	/// locks them.
	/// </summary>
	public GameObject Level2Unlock,Level3Unlock,Level4Unlock,Level5Unlock,Level6Unlock,Level7Unlock,Level8Unlock,Level9Unlock,Level10Unlock;
	public GameObject Level12Unlock, Level13Unlock, Level14Unlock, Level15Unlock, Level16Unlock, Level17Unlock, Level18Unlock, Level19Unlock, Level20Unlock;
	public GameObject Level22Unlock, Level23Unlock, Level24Unlock, Level25Unlock, Level26Unlock, Level27Unlock, Level28Unlock, Level29Unlock, Level30Unlock;
	AudioSource source;
	AudioClip clip;
	public Text HighScore;

	void Start () {
		// GetInt returns 0 when the key has never been saved, so a fresh install shows 0.
		HighScore.text = PlayerPrefs.GetInt ("Hscore").ToString ();
		MainMenu.SetActive (true);
		StageMenu.SetActive (false);
		Stage1Panel.SetActive (false);
		Stage2Panel.SetActive (false);
		Stage3Panel.SetActive (false);
		source = GetComponent<AudioSource>();
		StartCoroutine(waitForAds());
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopLeft ();
	}
		
	public void loadUnityAds ()
	{
	}
	public void ShowUnityAds()
	{
	}
	IEnumerator waitForAds()
	{
		yield return new WaitForSeconds (10);
	}

	void Update (){
		// Escape on the main menu opens the quit prompt and silences all audio through the global
		// listener volume. Continue sets the volume back to 1.
		if (Input.GetKeyDown (KeyCode.Escape) && MainMenu.activeSelf) {
			QuitPanel.SetActive (true);
			AudioListener.volume = 0;

			AdsManager.Instance.ShowApLovinRewardedVideo();
		}
	
		// These branches run in order within one frame, and a branch that activates a screen only
		// affects the checks after it. So Escape on Stage1Panel reopens StageMenu without the
		// earlier StageMenu check also sending the player on to MainMenu in the same press.
		if (Input.GetKeyDown (KeyCode.Escape) && StageMenu.activeSelf) {
			StageMenu.SetActive (false);
			MainMenu.SetActive(true);
			QuitPanel.SetActive (false);
		}
		if (Input.GetKeyDown (KeyCode.Escape) && Stage1Panel.activeSelf) {
			Stage1Panel.SetActive (false);
			StageMenu.SetActive (true);
			QuitPanel.SetActive (false);
		}

		if (Input.GetKeyDown (KeyCode.Escape) && Stage2Panel.activeSelf) {
			StageMenu.SetActive (true);
			Stage2Panel.SetActive (false);
		}
		if (Input.GetKeyDown (KeyCode.Escape) && Stage3Panel.activeSelf) {
			StageMenu.SetActive (true);
			Stage3Panel.SetActive (false);
		}
		// This is the stage 1 progress key, where a saved value N from 2 to 10 hides the overlays
		// for levels 2 to N. The test is an exact match, so unlock = 4 hides levels 2, 3 and 4 and
		// leaves 5–10 locked, while 0 (nothing saved) or 1 hides nothing. Because this runs every
		// frame, a value saved while the menu is open shows at once. Overlays are only ever hidden
		// here, never shown again.
		if (PlayerPrefs.GetInt ("unlock") == 2) {
			Level2Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 3) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 4) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 5) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 6) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
			Level6Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 7) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
			Level6Unlock.SetActive (false);
			Level7Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 8) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
			Level6Unlock.SetActive (false);
			Level7Unlock.SetActive (false);
			Level8Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 9) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
			Level6Unlock.SetActive (false);
			Level7Unlock.SetActive (false);
			Level8Unlock.SetActive (false);
			Level9Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") == 10) 
		{
			Level2Unlock.SetActive (false);
			Level3Unlock.SetActive (false);
			Level4Unlock.SetActive (false);
			Level5Unlock.SetActive (false);
			Level6Unlock.SetActive (false);
			Level7Unlock.SetActive (false);
			Level8Unlock.SetActive (false);
			Level9Unlock.SetActive (false);
			Level10Unlock.SetActive (false);
		}
//		****************	LEVELS UNLOCKING SYSTEM 	*********************

		if (PlayerPrefs.GetInt ("unlock2") == 12) {
			// Stage 2 follows the same pattern with the key unlock2 and values 12–20, so unlock2 =
			// 14 hides levels 12, 13 and 14.
			Level12Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 13) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 14) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 15) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 16) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
			Level16Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 17) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
			Level16Unlock.SetActive (false);
			Level17Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 18) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
			Level16Unlock.SetActive (false);
			Level17Unlock.SetActive (false);
			Level18Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 19) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
			Level16Unlock.SetActive (false);
			Level17Unlock.SetActive (false);
			Level18Unlock.SetActive (false);
			Level19Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock2") == 20) {
			Level12Unlock.SetActive (false);
			Level13Unlock.SetActive (false);
			Level14Unlock.SetActive (false);
			Level15Unlock.SetActive (false);
			Level16Unlock.SetActive (false);
			Level17Unlock.SetActive (false);
			Level18Unlock.SetActive (false);
			Level19Unlock.SetActive (false);
			Level20Unlock.SetActive (false);
		}
//		***************		STAGE 3	***************************
		if (PlayerPrefs.GetInt ("unlock3") == 22) {
			// Stage 3 does the same with the key unlock3 and values 22–30.
			Level22Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 23) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 24) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 25) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 26) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
			Level26Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 27) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
			Level26Unlock.SetActive (false);
			Level27Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 28) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
			Level26Unlock.SetActive (false);
			Level27Unlock.SetActive (false);
			Level28Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 29) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
			Level26Unlock.SetActive (false);
			Level27Unlock.SetActive (false);
			Level28Unlock.SetActive (false);
			Level29Unlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock3") == 30) {
			Level22Unlock.SetActive (false);
			Level23Unlock.SetActive (false);
			Level24Unlock.SetActive (false);
			Level25Unlock.SetActive (false);
			Level26Unlock.SetActive (false);
			Level27Unlock.SetActive (false);
			Level28Unlock.SetActive (false);
			Level29Unlock.SetActive (false);
			Level30Unlock.SetActive (false);
		} 

	
	}
	public void Quit(){
		Application.Quit ();
	}
	/// <summary>
	/// Undoes the Escape quit prompt by restoring full listener volume and hiding the panel.
	/// </summary>
	public void Continue(){
		AudioListener.volume = 1;
		QuitPanel.SetActive (false);
	}
	public void OpenURL(string url){
		Application.OpenURL (url);
	}
	/// <summary>
	/// Plays the click clip through this object's AudioSource, moves from the main menu to the
	/// stage menu, then calls the AdsManager methods.
	/// </summary>
	public void Play(){
		GetComponent<AudioSource> ().PlayOneShot (sound);
		MainMenu.SetActive (false);
		StageMenu.SetActive (true);
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.ShownativeaddsmallBottomRight ();
	}
	/// <summary>
	/// Loads scene index 1 from the build settings, which replaces this menu.
	/// </summary>
	public void Stages(){
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Reverses Play: it plays the click sound, returns to the main menu, then makes an AdsManager
	/// call.
	/// </summary>
	public void Back(){

		GetComponent<AudioSource> ().PlayOneShot (sound);
		MainMenu.SetActive (true);
		StageMenu.SetActive (false);
		AdsManager.Instance.ShowAppLovin ();

	}
	/// <summary>
	/// LevelBack1–3 each return from a stage panel to the stage menu, which is what Escape does for
	/// that panel in Update.
	/// </summary>
	public void LevelBack1(){
		Stage1Panel.SetActive (false);
		StageMenu.SetActive (true);
	}
	public void LevelBack2()
	{
		Stage2Panel.SetActive (false);
		StageMenu.SetActive (true);
	}
	public void LevelBack3()
	{
		Stage3Panel.SetActive (false);
		StageMenu.SetActive (true);
	}
	//**************		STAGES PANELS 	*****************
	public void Stage1Levels()
	{
		// Stage1Levels–Stage3Levels each open one stage panel in place of the stage menu.
		StageMenu.SetActive (false);
		Stage1Panel.SetActive (true);
	}
	public void Stage2Levels()
	{
		StageMenu.SetActive (false);
		Stage2Panel.SetActive (true);
	}
	public void Stage3Levels()
	{
		StageMenu.SetActive (false);
		Stage3Panel.SetActive (true);	
	}
	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void Facebook(){
	Application.OpenURL("https://web.facebook.com/Example-Studio-0000000000000000");
	}
	public void RateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fast.car.driving");
	}

}
