using UnityEngine;

/// <summary>
/// The score of the last kill, which the results screen adds on a first clear.
/// </summary>
public class HuntFactors : MonoBehaviour {

	public static int ScoreToAdd;
}
