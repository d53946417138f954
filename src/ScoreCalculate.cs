using UnityEngine;

/// <summary>
/// The score. LevelCompleted writes FinalScore into the final score label at the win flag.
/// </summary>
public class ScoreCalculate : MonoBehaviour {

	public static int FinalScore = 0;
}
