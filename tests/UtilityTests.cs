/*
 * Builds small scenes in code and checks over simulated time the orbit intro, SmoothFollow, the
 * timed activator and destructor, and the brake-zone gizmos. Objects made in the builder are
 * reached afterwards through the locals the lambda captures, and private serialized fields are set
 * with Serialize before the scene runs.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

// The scripts that the example's scenes don't use, each on an object of a scene of its own.
public class UtilityTests : Play
{
	/// <summary>
	/// Every test uses the scene name Test, and that name is what the reload check finds twice in
	/// the output.
	/// </summary>
	static void Scene (System.Action build)
	{
		Engine.Register ("Test", build);
		Engine.Load ("Test");
	}

	[Fact]
	public void OrbitIntroCirclesThePlayerCountsDownAndFreesTheRivals ()
	{
		GameObject player = null, rival = null, camera = null;
		Scene (() => {
			player = new GameObject ("Player") { tag = "Player" };
			rival = new GameObject ("Rival") { tag = "Vehicle" };
			rival.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			camera = new GameObject ("Camera");
			// The camera starts 10 units out at height 2. The orbit keeps that horizontal radius,
			// so at 1.5 seconds z has turned positive while the radius is still 10.
			camera.transform.position = new Vector3 (10, 2, 0);
			camera.AddComponent<RCC_Camera> ();
			camRotation orbit = camera.AddComponent<camRotation> ();
			orbit.startGamePanel = new GameObject ("Panel");
			orbit.StartImage = new GameObject ("StartImage");
			orbit.img = orbit.StartImage.AddComponent<UnityEngine.UI.Image> ();
			orbit.img1 = new Sprite { name = "3" };
			orbit.imggo = new Sprite { name = "go" };
		});
		Assert.False (camera.GetComponent<RCC_Camera> ().enabled);
		Run ("wait 1.5");
		Assert.False (camera.GetComponent<RCC_Camera> ().enabled);
		Assert.True (camera.transform.position.z > 0.1f);
		Assert.Equal (10f, new Vector3 (camera.transform.position.x, 0, camera.transform.position.z).magnitude, 3);
		Assert.Equal ("3", camera.GetComponent<camRotation> ().img.sprite.name);
		// By 4.5 seconds the countdown reads go, but the Vehicle-tagged rival stays frozen. A
		// second later it is freed, the panel hides, camRotation removes itself and RCC_Camera
		// turns on.
		Run ("wait 3");
		Assert.Equal ("go", camera.GetComponent<camRotation> ().img.sprite.name);
		Assert.Equal (RigidbodyConstraints.FreezeAll, rival.GetComponent<Rigidbody> ().constraints);
		Run ("wait 1");
		Assert.Equal (RigidbodyConstraints.None, rival.GetComponent<Rigidbody> ().constraints);
		Assert.False (Active ("Panel"));
		Assert.Null (camera.GetComponent<camRotation> ());
		Assert.True (camera.GetComponent<RCC_Camera> ().enabled);
	}

	[Fact]
	public void SmoothFollowKeepsBehindAndAboveItsTargetAndWithoutOneDoesNothing ()
	{
		SmoothFollow follow = null, idle = null;
		GameObject target = null;
		Scene (() => {
			target = new GameObject ("Target");
			// The target faces +X at yaw 90, so behind it is -X. After 10 seconds the camera sits
			// at (-10, 5, 0), 10 back and 5 up.
			target.transform.rotation = Quaternion.Euler (0, 90, 0);
			follow = new GameObject ("Camera").AddComponent<SmoothFollow> ();
			Serialize (follow, "target", target.transform);
			Serialize (follow, "rotationDamping", 3f);
			Serialize (follow, "heightDamping", 2f);
			idle = new GameObject ("Idle").AddComponent<SmoothFollow> ();
			idle.transform.position = new Vector3 (1, 2, 3);
		});
		Run ("wait 10");
		Assert.True ((follow.transform.position - new Vector3 (-10, 5, 0)).magnitude < 0.001f);
		Assert.Equal (90f, follow.transform.eulerAngles.y, 2);
		// A follower with no target never moves from where it was placed.
		Assert.Equal (new Vector3 (1, 2, 3), idle.transform.position);
		// When the target turns to yaw 0, the damped camera is partway round after 0.1 seconds,
		// with yaw between 60 and 90, while its horizontal distance stays 10.
		target.transform.rotation = Quaternion.identity;
		Run ("wait 0.1");
		float yaw = follow.transform.eulerAngles.y;
		Assert.True (yaw > 60f && yaw < 90f);
		Assert.Equal (10f, new Vector3 (follow.transform.position.x, 0, follow.transform.position.z).magnitude, 3);
	}

	[Fact]
	public void TimedActionsRunAfterTheirDelays ()
	{
		GameObject shown = null, hidden = null, doomed = null, parent = null, child = null;
		Scene (() => {
			shown = new GameObject ("Shown");
			shown.SetActive (false);
			hidden = new GameObject ("Hidden");
			doomed = new GameObject ("Doomed");
			TimedObjectActivator activator = new GameObject ("Activator").AddComponent<TimedObjectActivator> ();
			// Activate and Deactivate run at 1 second, Destroy at 2 and the reload at 3. The
			// reload entry needs no target.
			activator.entries.entries = new[] {
				new TimedObjectActivator.Entry { target = shown, action = TimedObjectActivator.Action.Activate, delay = 1 },
				new TimedObjectActivator.Entry { target = hidden, action = TimedObjectActivator.Action.Deactivate, delay = 1 },
				new TimedObjectActivator.Entry { target = doomed, action = TimedObjectActivator.Action.Destroy, delay = 2 },
				new TimedObjectActivator.Entry { action = TimedObjectActivator.Action.ReloadLevel, delay = 3 }
			};
			parent = new GameObject ("Parent");
			child = new GameObject ("Child");
			child.transform.parent = parent.transform;
			TimedObjectDestructor destructor = parent.AddComponent<TimedObjectDestructor> ();
			Serialize (destructor, "m_DetachChildren", true);
			// The parent goes at 1.5 seconds and detaches its child first, so the child survives
			// without a parent.
			Serialize (destructor, "m_TimeOut", 1.5f);
		});
		// Waits of 0.9 and 1.1 seconds bracket the 1-second entries. At 1.6 the parent is gone but
		// doomed lasts until 2.1, and the reload at 3 logs a second Test scene.
		Run ("wait 0.9");
		Assert.False (shown.activeSelf || !hidden.activeSelf);
		Run ("wait 0.2");
		Assert.True (shown.activeSelf && !hidden.activeSelf);
		Run ("wait 0.5");
		Assert.False (parent);
		Assert.True (child && child.transform.parent == null);
		Assert.True (doomed);
		Run ("wait 0.5");
		Assert.False (doomed);
		Run ("wait 1");
		Assert.Contains ("[scene] Test\n[scene] Test", output.ToString ().Replace ("\r", ""));
	}

	[Fact]
	public void BrakeZonesDrawARedCubeForEachZone ()
	{
		RCC_AIBrakeZonesContainer container = null;
		Scene (() => {
			container = new GameObject ("BrakeZones").AddComponent<RCC_AIBrakeZonesContainer> ();
			for (int i = 0; i < 2; i++) {
				RCC_AIBrakeZone zone = new GameObject ("Zone" + i).AddComponent<RCC_AIBrakeZone> ();
				zone.transform.position = new Vector3 (i * 50, 0, 10);
				zone.transform.rotation = Quaternion.Euler (0, 30 * i, 0);
				zone.gameObject.AddComponent<BoxCollider> ().size = new Vector3 (10 + i, 5, 20);
				// A new brake zone's targetSpeed defaults to 50.
				Assert.Equal (50f, zone.targetSpeed);
				container.brakeZones.Add (zone.transform);
			}
		});
		// One cube is drawn per zone in list order, using the zone's localToWorld matrix, red at
		// quarter opacity and the box collider's size.
		container.gameObject.SendMessage ("OnDrawGizmos");
		Assert.Equal (2, Gizmos.cubes.Count);
		for (int i = 0; i < 2; i++) {
			Assert.Equal (container.brakeZones [i].localToWorldMatrix, Gizmos.cubes [i].Item1);
			Assert.Equal (new Color (1f, 0f, 0f, 0.25f), Gizmos.cubes [i].Item2);
			Assert.Equal (new Vector3 (10 + i, 5, 20), Gizmos.cubes [i].Item4);
		}
	}
}
