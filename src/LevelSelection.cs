using UnityEngine;

/// <summary>
/// The level selection of the later regions, whose scene script is not here; gun selection reads
/// these two statics.
/// </summary>
public class LevelSelection : MonoBehaviour {

	public static int CurrentCount;
	public static string ToWhichStatePlayerMovedFromLevelSel;
}
