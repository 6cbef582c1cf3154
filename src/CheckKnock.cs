using UnityEngine;
using UnityEngine.UI;

public class CheckKnock : MonoBehaviour {
	public Text knock;
	int entries;
	int entriesToKnock;
	int winorretry;
	GameObject[] AICars;
	public GameObject WinorFail;
	public Text WFText;
	// Use this for initialization
	void Start () {
		//Find objects with tag "Vehicle"
		AICars = GameObject.FindGameObjectsWithTag("Vehicle");
	}
	
	// Update is called once per frame
	void Update () {
		//Find objects with tag "Vehicle"
		AICars = GameObject.FindGameObjectsWithTag("Vehicle");
		// The trigger count needed for a knockout: with 3 vehicles entriesToKnock is 4, so every
		// fourth entry knocks out the vehicle entering.
		entriesToKnock = AICars.Length+1;
	}

	void Fail(){
		PlayerPrefs.SetInt("winorretry",0);
		Application.LoadLevel("EndingScreen");
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Vehicle" || other.gameObject.tag == "Player") {
			entries++;
			// The counter resets after each knockout. A deactivated vehicle drops out of the tag
			// search, which lowers entriesToKnock on the next frame.
			if(entries == entriesToKnock){
				knock.text = entries+" One ";
				if(other.gameObject.tag == "Vehicle"){
					other.gameObject.SetActive(false);
				}else if(other.gameObject.tag == "Player"){
					other.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
					WinorFail.SetActive(true);
					WFText.text = "YOU ARE KNOCKOUT";
					// Waits 3 seconds with the fail panel up, then records the loss and loads the
					// ending screen. The target is called by name.
					Invoke("Fail",3f);
				}
				entries=0;
			}
		}
	}
}
