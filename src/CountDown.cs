/*
 * Runs the pre-race countdown. Start caches the five opponents' driving components and starts the
 * Count coroutine, which shows 3, 2, 1 and Go with a sound for each. Only after Go does it turn on
 * the lap timer, Main and the canvas, switch off cam, and enable every opponent component, so any
 * that start disabled stay idle through the countdown.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;
using UnityEngine.UI;

public class CountDown : MonoBehaviour {

	public GameObject Countdown;
	public GameObject cam;
	public GameObject Main;
	public GameObject EnemyCar1;
	public GameObject EnemyCar2;
	public GameObject EnemyCar3;
	public GameObject EnemyCar4;
	public GameObject EnemyCar5;
	public GameObject MainCanvas;
	private CarAIControl Ec1;
	private CarAIControl Ec2;
	private CarAIControl Ec3;
	private SWS.splineMove Ec4;
	private SWS.splineMove Ec5;
	public AudioSource GetReady;
	public AudioSource GoAudio;
	public GameObject Laptimer;

	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void Start()
	{

		Ec1 = EnemyCar1.GetComponent<CarAIControl> ();
		Ec2 = EnemyCar2.GetComponent<CarAIControl> ();
		Ec3 = EnemyCar3.GetComponent<CarAIControl> ();
		Ec4 = EnemyCar4.GetComponent<SWS.splineMove> ();
		Ec5 = EnemyCar5.GetComponent<SWS.splineMove> ();
		StartCoroutine (Count ());


	}
	/// <summary>
	/// WaitForSeconds uses scaled time. At timeScale 1 the sequence runs 0.5 + 1 + 1 + 1 + 2 = 5.5
	/// seconds before the race objects switch on.
	/// </summary>
	IEnumerator Count()
	{
	
		yield return new WaitForSeconds (0.5f);
		Countdown.GetComponent<Text> ().text = "3";
		GetReady.Play ();
	    Countdown.SetActive (true);
		yield return new WaitForSeconds (1f);
		Countdown.SetActive (false);
		Countdown.GetComponent<Text> ().text = "2";
		GetReady.Play ();
		Countdown.SetActive (true);
		yield return new WaitForSeconds (1f);
		Countdown.SetActive (false);
		Countdown.GetComponent<Text> ().text = "1";
		GetReady.Play ();
		Countdown.SetActive (true);
		yield return new WaitForSeconds (1f);
		Countdown.SetActive (false);
		Countdown.GetComponent<Text> ().text = "Go";
		GoAudio.Play ();
		Countdown.SetActive (true);
		yield return new WaitForSeconds (2f);
		Countdown.SetActive (false);
		Laptimer.SetActive(true);
		Main.SetActive (true);
		cam.SetActive (false);
		MainCanvas.SetActive (true);
		Ec1.enabled = true;
		Ec2.enabled = true;
		Ec3.enabled = true;
		Ec4.enabled = true;
		Ec5.enabled = true;
	}
}
