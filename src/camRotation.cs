using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Orbits the camera around the player, runs the countdown start, then releases the AI cars and
/// removes itself.
/// </summary>
public class camRotation : MonoBehaviour
{
	GameObject target;
	GameObject[] AICars;
	public GameObject startGamePanel;
	public Image img;
	public Sprite img1, img2, img3, imggo;
	public GameObject StartImage;

	public float ang = 15.0f;

	void Start ()
	{
		target = GameObject.FindGameObjectWithTag ("Player");
	
		StartImage.SetActive (false);

		// The RCC camera stays off until the orbit ends, so it does not fight the orbit in Update.
		this.gameObject.GetComponent<RCC_Camera> ().enabled = false;

		AICars = GameObject.FindGameObjectsWithTag ("Vehicle");

		// A zero delay still defers the call until after Start has finished.
		Invoke ("StartCountdown", 0f);
	}

	void Update ()
	{
		transform.RotateAround (target.transform.position, -Vector3.up, Time.deltaTime * ang);
		transform.LookAt (target.transform.position);
	}

	void StartCountdown ()
	{				
		StartCoroutine ("StartingGame");
	}

	IEnumerator StartingGame ()
	{
		StartImage.SetActive (true);
		yield return new WaitForSeconds (1);
		img.sprite = img1;
		yield return new WaitForSeconds (1);
		img.sprite = img2;
		yield return new WaitForSeconds (1);
		img.sprite = img3;
		yield return new WaitForSeconds (1);
		img.sprite = imggo;
		yield return new WaitForSeconds (1);
		// About five seconds after start the panel closes and the constraints on the AI cars are
		// lifted, so they stay still until "go".
		startGamePanel.SetActive (false);

		for (int i = 0; i < AICars.Length; i++) {
			AICars [i].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		}
		// Removing the component stops the orbiting in Update, and the RCC camera takes over.
		GetComponent<RCC_Camera> ().enabled = true;
		Destroy (this.gameObject.GetComponent<camRotation> ());
	}
}
