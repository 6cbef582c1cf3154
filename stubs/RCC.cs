// Stand-ins for the car-controller asset's classes that the scripts use and the files don't
// hold: the player's car controller, the rivals' AI controller, the race camera and the
// waypoints container. Written from their callers; no vehicle physics.
using System.Collections.Generic;
using UnityEngine;

// The player's car. The engine runs until KillOrStartEngine stops it; a stopped engine, like a
// frozen Rigidbody, keeps the car where it is.
public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl = true;
	public bool engineRunning = true;
	public WheelCollider FrontLeftWheelCollider;

	public void KillOrStartEngine ()
	{
		engineRunning = !engineRunning;
	}
}

// A rival: while enabled and not frozen in place, it drives to the container's waypoints in
// turn at its own speed, counting each one it reaches, and goes round again after the last.
public class RCC_AICarController : MonoBehaviour
{
	public float speed = 10f;
	public int currentWaypoint;
	public int totalWaypointPassed;
	RCC_AIWaypointsContainer waypointsContainer;

	void Start ()
	{
		waypointsContainer = FindObjectOfType (typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;
	}

	void FixedUpdate ()
	{
		if (!waypointsContainer || waypointsContainer.waypoints.Count == 0 || (GetComponent<Rigidbody> ().constraints & RigidbodyConstraints.FreezePosition) != 0)
			return;
		Vector3 target = waypointsContainer.waypoints [currentWaypoint].position;
		transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
		if (transform.position == target) {
			totalWaypointPassed++;
			currentWaypoint = (currentWaypoint + 1) % waypointsContainer.waypoints.Count;
		}
	}
}

public class RCC_Camera : MonoBehaviour
{
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
	// Holding all waypoints, in the order they are driven.
	public List<Transform> waypoints = new List<Transform> ();
}
