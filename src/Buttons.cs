/*
 * Handles the menu and in-game buttons. The handlers load scenes by build index, pause and resume
 * by changing Time.timeScale, and show Appodeal ads when one has loaded. Start sets up Appodeal
 * once. Each handler that leaves a paused state puts timeScale back to 1 before loading, because
 * timeScale is global and carries into the next scene.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using UnityEngine.SceneManagement;

public class Buttons : MonoBehaviour {

	public GameObject GamePause;
	public GameObject GameExit;

	// Use this for initialization
	
	void Start () 
	{

		string appKey = "YOUR_APPODEAL_APP_KEY";

		Appodeal.disableLocationPermissionCheck();
		// Autocache is enabled for the same ad types passed to initialize, so the isLoaded checks
		// in the handlers can find an ad ready later.
		Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | 128);
		Appodeal.setAutoCache(Appodeal.INTERSTITIAL | 128, true);

		Appodeal.show(16);

	}


	public void Play(){

		SceneManager.LoadScene(1);
	}

	public void Exit(){
		Application.Quit();
	}

	public void pause(){
		if(Appodeal.isLoaded(Appodeal.INTERSTITIAL))
		  Appodeal.show(Appodeal.INTERSTITIAL);
		// A value of 0.01 slows game time to one percent rather than stopping it. Resume, No and
		// the scene-loading handlers set it back to 1.
		Time.timeScale = 0.01f;
		GamePause.SetActive (true);
	}

	public void Resume(){
		Time.timeScale = 1;
		GamePause.SetActive (false);
	}
	
	public void MainMenu(){
		
		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (0);
	}

	public void Restart(){

		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (4);
	}

	public void Restart1(){
		
		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (5);
	}

	public void Restart2(){
		
		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (6);
	}

	public void Restart3(){
		
		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (7);
	}

	public void Restart4(){

		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (8);
	}

	public void Restart5(){

		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		Time.timeScale=1;
		SceneManager.LoadScene (9);
	}

	public void Restart6(){
	
		Time.timeScale=1;
		SceneManager.LoadScene (10);
	}

	public void Yes(){

		if(Appodeal.isLoaded(128))
		Appodeal.show(128);
		Time.timeScale=1;
		SceneManager.LoadScene (0);
	}

	public void No(){
		GameExit.SetActive (false);
		Time.timeScale = 1;
	}

	public void credits(){

		SceneManager.LoadScene(12);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame the key is held, so the exit panel is reactivated each
		// frame until the key is released. No hides the panel and restores time.
		if (Input.GetKey ("escape"))
		{
			GameExit.SetActive(true);
			Time.timeScale = 0.01f;
		}

	}

	public void MoreGAme(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Feedback (){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.speedster_furious_formula_racing_car");
	}

}
