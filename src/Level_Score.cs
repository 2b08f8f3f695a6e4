/*
 * Draws a level-select page for pack packID. Start walks the pack's levels by build index,
 * beginning at MySceneManager's first-level index. For each level it reads the saved star score,
 * lights that many stars, and locks or unlocks the following level. levelArray must list the
 * levels in build order, and each level needs the children FindChild looks up.
 */
using UnityEngine;

public class Level_Score : MonoBehaviour
{

    public GameObject[] levelArray;
    public int packID;

    /// <summary>
    /// The score maps to stars as follows: -1 lights none, 0 lights one, 1 lights two and 2 lights
    /// three, that is score + 1. Any other value changes nothing. Each lit star activates its
    /// StarN_y child and hides StarN_w.
    /// </summary>
    void SetStar(int levelNub, int score)
    {
        ////- illuminate star
        switch (score)
        {
            case -1:
                break;
            case 0:

                levelArray[levelNub].transform.FindChild("Star1_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star1_w").gameObject.SetActive(false);

                break;
            case 1:

                levelArray[levelNub].transform.FindChild("Star1_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star1_w").gameObject.SetActive(false);
                levelArray[levelNub].transform.FindChild("Star2_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star2_w").gameObject.SetActive(false);


                break;

            case 2:

                levelArray[levelNub].transform.FindChild("Star1_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star1_w").gameObject.SetActive(false);
                levelArray[levelNub].transform.FindChild("Star2_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star2_w").gameObject.SetActive(false);
                levelArray[levelNub].transform.FindChild("Star3_y").gameObject.SetActive(true);
                levelArray[levelNub].transform.FindChild("Star3_w").gameObject.SetActive(false);

                break;

            default:
                break;

        }
        return;
    }

    /// <summary>
    /// Acts on the next level, not this one. A score of -1 locks it; anything else unlocks it and
    /// shows its FillBar. The last level has no successor, and the first is never set here.
    /// Example: scores 1 and -1 leave level 1 unlocked and level 2 locked.
    /// </summary>
    void LockingLevel(int levelNub, int score)
    {
        if (levelNub < levelArray.Length - 1)
        {
            if (score == -1)
            {
                levelArray[levelNub + 1].transform.FindChild("locked").gameObject.SetActive(true);
                levelArray[levelNub + 1].transform.FindChild("FillBar").gameObject.SetActive(false);
            }
            else
            {
                levelArray[levelNub + 1].transform.FindChild("locked").gameObject.SetActive(false);
                levelArray[levelNub + 1].transform.FindChild("FillBar").gameObject.SetActive(true);
            }
        }
    }


    void Start()
    {
        int levelCount = levelArray.Length;
        int firstLevel = MySceneManager.GetBuildIndexOfFirstLevel(packID);
        for (int i = firstLevel; i < firstLevel + levelCount; i++)
        {
            int score = SaveManager.LoadLevelStars(i);
            SetStar(i - firstLevel, score);
            LockingLevel(i - firstLevel, score);
        }
    }
}
