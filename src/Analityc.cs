/*
 * Keeps one lazily made instance that remembers the current level and counts failed attempts on
 * it, logging each event. LevelStart resets the count only when the level number changes, so
 * restarting the same level keeps counting.
 */
using UnityEngine;

public class Analityc
{
    static Analityc instance = null;

    private int level;
    private int notPassedLevelAttempts;

    public static Analityc GetInstance()
    {
        if (instance == null)
        {
            instance = new Analityc();
        }
        return instance;
    }

    public void LevelStart(int level)
    {
        if (level != this.level)
        {
            this.level = level;
            notPassedLevelAttempts = 0;
        }
        Debug.Log("Analityc: level " + level + " start");
    }

    public void IncNotPassedLevelAttempt()
    {
        notPassedLevelAttempts++;
        Debug.Log("Analityc: level " + level + " not passed, attempt " + notPassedLevelAttempts);
    }

    public void Exit()
    {
        Debug.Log("Analityc: exit from level " + level);
    }
}
