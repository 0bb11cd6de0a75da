/*
 * Pause-menu controls. OnMouseDown unpauses time and audio and hides the menu, and nextlevel saves
 * levelname as progress before loading it.
 */
using UnityEngine;
using AppodealAds.Unity.Api;


public class resume : MonoBehaviour {

	public GameObject pausemenu;
	public string levelname;

	void Start () {

	}

	void Update () {
	
	}

	public void OnMouseDown(){
		Time.timeScale = 1;
		AudioListener.pause = false;
		pausemenu.SetActive(false);
	}

	public void nextlevel(){
		
		if(Appodeal.isLoaded(128))
		Appodeal.show(128);

		PlayerPrefs.SetString("savedlevel", levelname);
		Application.LoadLevel(levelname);
	}
}
