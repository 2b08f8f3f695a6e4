/*
 * Stores progress in PlayerPrefs under keys made of a prefix and a number: a star index per level
 * build index, a bought flag per pack, and a first-start flag that reads true until it is set to
 * false.
 */
using UnityEngine;

public static class SaveManager
{
    static string FIRST_START = "first_start";
    static string LEVEL_STARS = "level_stars_";
    static string LEVEL_BOUGHT = "level_bought_";

    public static bool FirstStart
    {
        get { return PlayerPrefs.GetInt(FIRST_START, 1) == 1; }
        set { PlayerPrefs.SetInt(FIRST_START, value ? 1 : 0); }
    }

    /// <summary>
    /// -1 -> level not passed, 0..2 -> one to three stars.
    /// </summary>
    public static int LoadLevelStars(int buildIndex)
    {
        // The default -1 marks a level never won, so a saved 0 (one star) still counts as better.
        return PlayerPrefs.GetInt(LEVEL_STARS + buildIndex, -1);
    }

    public static void SaveLevelStars(int buildIndex, int stars)
    {
        PlayerPrefs.SetInt(LEVEL_STARS + buildIndex, stars);
    }

    public static void SetLevelBoughtStatus(int packID, bool bought)
    {
        PlayerPrefs.SetInt(LEVEL_BOUGHT + packID, bought ? 1 : 0);
    }
}
