/*
 * In-level menu actions for moving on, replaying, or returning to the pack menu or the main menu,
 * all based on LevelManager's current scene.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour
{

    void LoadNextScene()
    {
        MySceneManager.LoadNextScene(LevelManager.Instance.thisScene);
    }

    void LoadCurrentSceneLeft()
    {
        MySceneManager.LoadSceneWithLoadingSplash(LevelManager.Instance.thisScene.name);
    }
    void LoadCurrentScene()
    {
        MySceneManager.LoadSceneWithLoadingSplash(LevelManager.Instance.thisScene.name);
    }

    void LevelMenu()
    {
        MySceneManager.LoadMenuScene();
        Analityc.GetInstance().Exit();
    }
    void ExitToMainMenu()
    {
        // The persistent music object is destroyed before returning to the main menu.
        Destroy(GameObject.Find("MusicGO"));
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.MAIN_MENU);
    }

    // Use this for initialization
    void Start()
    {

    }
}
