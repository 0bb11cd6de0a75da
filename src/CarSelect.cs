/*
 * Lets the player pick a car and keeps the chosen index in the static Select, which outlives scene
 * loads and is read by GlobalCar when a race scene starts. Next and Pre step the index within 0 to
 * 5, and Update shows only the matching car model every frame. Start copies the values of
 * ModeSelection.Select and levelSelection.Select. Those copies decide which selector panel shows
 * and whether ChangeCar or ChangeCar1 loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public class CarSelect : MonoBehaviour {

	public GameObject GreenCar;
	public GameObject RedCar;
	public GameObject OrangeCar;
	public GameObject SkyBlueCar;
	public GameObject Bluecar;
	public GameObject Yellowcar;

	public GameObject Sel1;
	public GameObject Sel2;

	/// <summary>
	/// Select is static, so the choice outlives this scene, and a value kept from an earlier visit
	/// is shown again on return.
	/// </summary>
	public static int Select = 0;
	public int back;
	public int SelectLevel;

	// Use this for initialization
	void Start () {
	back = ModeSelection.Select;
	SelectLevel = levelSelection.Select;
	
	}
	
	// Update is called once per frame
	void Update () {

		// Only 0 and 1 switch the panels. Any other value leaves Sel1 and Sel2 as the scene set
		// them.
		if(back == 0)
		{
			Sel1.SetActive (false);
			Sel2.SetActive (true);
		}

		if(back == 1)
		{
			Sel1.SetActive (true);
			Sel2.SetActive (false);
		}


	if (Select == 0)
		{
						GreenCar.SetActive (true);
						RedCar.SetActive (false);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
		}	
		if (Select == 1) {
						GreenCar.SetActive (false);
						RedCar.SetActive (true);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}
		if (Select == 2) {
						GreenCar.SetActive (false);
						RedCar.SetActive (false);
						OrangeCar.SetActive (true);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}

		if (Select == 3) {
						GreenCar.SetActive (false);
						RedCar.SetActive (false);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (true);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}

		if (Select == 4) {
			GreenCar.SetActive (false);
			RedCar.SetActive (false);
			OrangeCar.SetActive (false);
			SkyBlueCar.SetActive (false);
			Bluecar.SetActive (true);
			Yellowcar.SetActive (false);
		}

		if (Select == 5) {
			GreenCar.SetActive (false);
			RedCar.SetActive (false);
			OrangeCar.SetActive (false);
			SkyBlueCar.SetActive (false);
			Bluecar.SetActive (false);
			Yellowcar.SetActive (true);
		}
		}

	
	public void Next ()
	{
		// The index caps at 5, the last car, so pressing Next at 5 does nothing. Pre likewise
		// stops at 0.
		if(Select >= 0 && Select < 5)
			{
				Select++;
			}
	}
	
	public void Pre ()
	{

				if(Select > 0)
			{
				Select--;
			}
	}


	public void ChangeCar ()
	{
	Debug.Log ("Mode value" + back);
		if (back == 1)
		{
			
			SceneManager.LoadScene (2);
		}
	}

	
	public void ChangeCar1 ()
	{
		if (SelectLevel == 0) 
		{
						
			SceneManager.LoadScene (2);
		}
	}


	public void Back ()
	{

		SceneManager.LoadScene (0);
	}
}
