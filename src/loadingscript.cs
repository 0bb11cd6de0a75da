using UnityEngine;
using AppodealAds.Unity.Api;

public class loadingscript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Hides the banner before the level scene replaces this one.
		Appodeal.hide(Appodeal.BANNER);

		string leveltobeloaded = PlayerPrefs.GetString("leveltoload");
		// Loads the scene named by level_selection's saved "leveltoload".
		Application.LoadLevel(leveltobeloaded);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
