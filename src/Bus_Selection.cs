/*
 * Shows one of four bus models at a time and lets the left and Right buttons step through them.
 * Start shows the first bus and hides the select button, and Update reveals that button once any
 * bus is active. Each button finds the current bus by checking the elements in order, and plays a
 * click only when SoundOnOff is 0. The array needs at least four elements.
 */
using UnityEngine;

public class Bus_Selection : MonoBehaviour {
	public GameObject[] bus;
	static int BusNumber;
	public AudioSource button;
	public GameObject Selectbutton;
	public Canvas LevelCanvas;
	public Canvas  TruckCanvas;
	// Use this for initialization
	void Start () {
		Selectbutton.SetActive (false);
		//Bus Select
		bus [0].SetActive (true);
		bus [1].SetActive (false);
		bus [2].SetActive (false);
		bus [3].SetActive (false);

	}
	//Bus Left Button
	public void left(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		// Steps forward: 0 to 1, 1 to 2, 2 to 3. When the last bus is showing, no branch matches
		// and the view stays put, so the list does not wrap.
		if (bus [0].activeInHierarchy) {
			bus [0].SetActive (false);
			bus [1].SetActive (true);
			bus [2].SetActive (false);
			bus[3].SetActive(false);
		} else if (bus [1].activeInHierarchy) {
			bus [0].SetActive (false);
			bus [1].SetActive (false);
			bus [2].SetActive (true);
			bus[3].SetActive(false);
		} else if (bus [2].activeInHierarchy) {
			bus [0].SetActive (false);
			bus [1].SetActive (false);
			bus [2].SetActive (false);
			bus [3].SetActive(true);
		}
	}
	//Bus right button
	public void Right(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		// This mirrors left in the other direction: 3 to 2, 2 to 1, 1 to 0, and nothing happens at
		// index 0.
		if (bus [1].activeInHierarchy) {
			bus [0].SetActive (true);
			bus [1].SetActive (false);
			bus [2].SetActive (false);
			bus[3].SetActive(false);
		} else if (bus [2].activeInHierarchy) {
			bus [0].SetActive (false);
			bus [1].SetActive (true);
			bus [2].SetActive (false);
			bus[3].SetActive(false);
		}else if(bus [3].activeInHierarchy){
			bus [0].SetActive (false);
			bus [1].SetActive (false);
			bus [2].SetActive (true);
			bus[3].SetActive(false);
		}

	}
	void Update () {
		if (bus [0].activeInHierarchy) {
			Selectbutton.SetActive(true);
		}
		if (bus [1].activeInHierarchy) {
			Selectbutton.SetActive(true);
		}
		if (bus [2].activeInHierarchy) {
			Selectbutton.SetActive(true);
		}
		if (bus [3].activeInHierarchy) {
			Selectbutton.SetActive(true);
		}
	}
	public void BusSelect(){

	}

	
}
