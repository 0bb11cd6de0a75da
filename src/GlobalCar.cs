/*
 * Shows the car picked on the selection screen. Start reads the static CarSelect.Select once,
 * activates the one matching model among six and hides the rest. Indices 0 to 5 map to the cars in
 * the same order as in CarSelect, so both lists must be kept in step when a car is added.
 */
using UnityEngine;


public class GlobalCar : MonoBehaviour {

	public  GameObject GreenCar;
	public  GameObject RedCar;
	public  GameObject OrangeCar;
	public GameObject SkyBlueCar;
	public GameObject Bluecar;
	public GameObject Yellowcar;
	public int carType;

	// Use this for initialization
	void Start ()
	{
	
		carType = CarSelect.Select;


		// The index is checked only in Start, so changing CarSelect.Select mid-race has no effect.
		// A value outside 0 to 5 leaves every model as placed in the scene.
		if (carType == 0)
		{
						GreenCar.SetActive (true);
						RedCar.SetActive (false);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
		}	
		if (carType == 1) {
						GreenCar.SetActive (false);
						RedCar.SetActive (true);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}
		if (carType == 2) {
						GreenCar.SetActive (false);
						RedCar.SetActive (false);
						OrangeCar.SetActive (true);
						SkyBlueCar.SetActive (false);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}

		if (carType == 3) {
						GreenCar.SetActive (false);
						RedCar.SetActive (false);
						OrangeCar.SetActive (false);
						SkyBlueCar.SetActive (true);
						Bluecar.SetActive (false);
						Yellowcar.SetActive (false);
				}

		if (carType == 4) {
			GreenCar.SetActive (false);
			RedCar.SetActive (false);
			OrangeCar.SetActive (false);
			SkyBlueCar.SetActive (false);
			Bluecar.SetActive (true);
			Yellowcar.SetActive (false);
		}
		if (carType == 5) {
			GreenCar.SetActive (false);
			RedCar.SetActive (false);
			OrangeCar.SetActive (false);
			SkyBlueCar.SetActive (false);
			Bluecar.SetActive (false);
			Yellowcar.SetActive (true);
		}
	}
	

}
