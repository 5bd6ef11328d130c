/*
 * Holds string constants for achievement and leaderboard identifiers, so callers can refer to them
 * by name.
 */
using UnityEngine;

using UnityEngine.UI;

public static class GPGSIds
{
    /// <summary>
    /// These are const values, so they are copied into calling code when it compiles, and callers
    /// must be rebuilt after a change.
    /// </summary>
    public const string achievement_3 = "ACHIEVEMENT_3_ID";
    public const string achievement_4 = "ACHIEVEMENT_4_ID";
    public const string achievement_5 = "ACHIEVEMENT_5_ID";
    public const string achievement_6 = "ACHIEVEMENT_6_ID";
    public const string achievement_7 = "ACHIEVEMENT_7_ID";
    public const string achievement_8 = "ACHIEVEMENT_8_ID";
    public const string achievement_9 = "ACHIEVEMENT_9_ID";
    public const string achievement_10 = "ACHIEVEMENT_10_ID";
    public const string leaderboard_best_score = "LEADERBOARD_BEST_SCORE_ID";

    public const string achievement_1 = "ACHIEVEMENT_1_ID";
    public const string achievement_2 = "ACHIEVEMENT_2_ID";
}
