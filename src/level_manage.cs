/*
 * Unlocks level buttons from progress saved in PlayerPrefs under savedlevel, a key that
 * resume.nextlevel writes. Each frame it rereads the key, and for Arcade2 through Arcade6 it
 * deactivates the level objects numbered 2 up to that level and activates sel. Back shows an
 * interstitial if one has loaded, then loads build index 2.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using UnityEngine.SceneManagement;

public class level_manage : MonoBehaviour {

	public GameObject level2;
	public GameObject sel;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	string levelreached;

	// Use this for initialization
	void Start () {

		levelreached = PlayerPrefs.GetString("savedlevel");

	}

	
	// Update is called once per frame
	void Update () {
	
		levelreached = PlayerPrefs.GetString("savedlevel");
		// The branches are cumulative, written out by hand: Arcade4, for example, deactivates
		// level2, level3 and level4. Any other saved string leaves every object as placed.
		if(levelreached == "Arcade2"){
			
			level2.SetActive(false);
			sel.SetActive(true);
			PlayerPrefs.SetString("savedlevel", levelreached);
		}

		if(levelreached == "Arcade3"){

			level2.SetActive(false);
			level3.SetActive(false);
			sel.SetActive(true);
			PlayerPrefs.SetString("savedlevel", levelreached);
	
		}

		if(levelreached == "Arcade4"){
			
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			sel.SetActive(true);
			PlayerPrefs.SetString("savedlevel", levelreached);
		
		}

		if(levelreached == "Arcade5"){
			
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			sel.SetActive(true);
			PlayerPrefs.SetString("savedlevel", levelreached);
		}

		if(levelreached == "Arcade6"){
			
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
			sel.SetActive(true);
			PlayerPrefs.SetString("savedlevel", levelreached);
		}

	}

	
	public void Back(){
		
		if(Appodeal.isLoaded(Appodeal.INTERSTITIAL))
		  Appodeal.show(Appodeal.INTERSTITIAL);

		SceneManager.LoadScene(2);

	}

}
