/*
 * Keeps a list of brake zone transforms and draws each one's box collider as a translucent red
 * gizmo cube.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour{

	// Holding all brake zones.
	public List<Transform> brakeZones = new List<Transform>();

	void OnDrawGizmos(){

		// Drawing cubes.
		for(int i = 0; i < brakeZones.Count; i++){
			// Drawing in local space makes the cube share the zone's position, rotation and scale.
			Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
			Gizmos.color = new Color(1f, 0f, 0f, 0.25f);
			Vector3 colSize = brakeZones[i].GetComponent<BoxCollider>().size;
			Gizmos.DrawCube (Vector3.zero, colSize);
		}

	}

}
