/*
 * Boost sets forward velocity to 50, shows BoostShow, and hides it five seconds later.
 */
using UnityEngine;

public class management : MonoBehaviour
{
	public GameObject BoostShow;

	public void Boost ()
	{
		BoostShow.SetActive (true);
		gameObject.GetComponent<Rigidbody> ().velocity = transform.forward * 50;
		Invoke ("HideBoost", 5);
	}

	void HideBoost ()
	{
		BoostShow.SetActive (false);
	}
}
