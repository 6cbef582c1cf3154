/*
 * Rights the Player-tagged object found at start: rotation is zeroed and it is lifted three units,
 * so y 1.2 becomes 4.2.
 */
using UnityEngine;

public class ResetBtn : MonoBehaviour
{
	GameObject target;

	void Start ()
	{
		target = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update ()
	{
	}

	public void resetfunc ()
	{
		target.transform.rotation = Quaternion.identity;
		target.transform.position = new Vector3 (target.transform.position.x, target.transform.position.y + 3, target.transform.position.z);
	}
}
