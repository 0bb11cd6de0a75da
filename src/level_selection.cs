using UnityEngine;
using AppodealAds.Unity.Api;

public class level_selection : MonoBehaviour {

	public string levelname;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Stores the level name under "leveltoload" and goes through the "Loading" scene.
	/// </summary>
	public void OnMouseDown(){
		
		if(Appodeal.isLoaded(Appodeal.INTERSTITIAL))
		  Appodeal.show(Appodeal.INTERSTITIAL);

		PlayerPrefs.SetString("leveltoload", levelname);
		Application.LoadLevel("Loading");
	}
}
