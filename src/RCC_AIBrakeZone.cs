using UnityEngine;

/// <summary>
/// Marks a zone for AI cars; targetSpeed defaults to 50.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zone")]
public class RCC_AIBrakeZone : MonoBehaviour{

	// Target Speed.
	public float targetSpeed = 50f;

} // AI Brake Zone.
