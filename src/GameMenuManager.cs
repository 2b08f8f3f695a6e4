/*
 * Shows a level's win or lose menu. On a win, the balls left become a star index, e.g. 2 balls
 * give 1, which is saved only if it beats the index stored for the current scene's build index;
 * the stored -1 of an unwon level is beaten by any index.
 */
using UnityEngine;

public class GameMenuManager : MonoBehaviour
{
    public GameObject winMenu;
    public GameObject loseMenu;

    /// <summary>
    /// 1 ball left -> one star (0), 2 -> two (1), 3 or more -> three (2).
    /// </summary>
    public void ShowWinMenu(int ballsLeft)
    {
        winMenu.SetActive(true);

        int stars;
        if (ballsLeft >= 3)
            stars = 2;
        else if (ballsLeft == 2)
            stars = 1;
        else
            stars = 0;

        int buildIndex = LevelManager.Instance.thisScene.buildIndex;
        if (stars > SaveManager.LoadLevelStars(buildIndex))
        {
            SaveManager.SaveLevelStars(buildIndex, stars);
        }
    }

    public void ShowLoseMenu()
    {
        loseMenu.SetActive(true);
    }
}
