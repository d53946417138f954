using UnityEngine;

/// <summary>
/// The fuel timer. LevelCompleted refills it at a stage flag by setting TotalTime back to 60
/// seconds and timer to 0.
/// </summary>
public class EnergyBar : MonoBehaviour {

	public static float TotalTime = 60.0f;
	public static float timer = 0.0F;
}
