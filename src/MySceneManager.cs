/*
 * Holds scene names and the build-index arithmetic for packs and levels, and loads every scene
 * after placing a BlackSprite copy under the main camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MySceneManager
{
    public static int levelNum = 0;
    public static string SREDITS = "credits";
    public static string MAIN_MENU = "main_menu";
    public static string LEVEL1_MENU = "level1_menu";
    public static string LEVEL2_MENU = "level2_menu";
    public static string LEVEL3_MENU = "level3_menu";
    public static string LEVEL4_MENU = "level4_menu";
    public static string LEVEL_PRE_PREFICS = "level";
    public static string LEVEL_POST_PREFICS = "_menu";

    /// <summary>
    /// Stays -1 until Pack_Menu.Awake sets it; GetBuildIndexOfFirstLevel adds offsets to it.
    /// </summary>
    public static int PACK1_LEVEL1_INDEX = -1;

    private static void AddLoadingScreen()
    {
        GameObject go = (GameObject)Resources.Load("BlackSprite");
        Transform t = (Transform)Object.Instantiate(go.transform);
        t.parent = Camera.main.transform;
        // The prefab's stored world position and rotation are used as the offset relative to the
        // camera.
        t.localPosition = go.transform.position;
        t.localRotation = go.transform.rotation;
    }

    public static int GetBuildIndexOfFirstLevel(int pack)
    {
        switch(pack)
        {
            case 1:
                return PACK1_LEVEL1_INDEX;
            case 2:
                // If pack 1 starts at 5, pack 2 starts at 16, pack 3 at 37 and pack 4 at 58; any
                // other pack number gets pack 1's index.
                return PACK1_LEVEL1_INDEX + 11;
            case 3:
                return PACK1_LEVEL1_INDEX + 11 + 21;
            case 4:
                return PACK1_LEVEL1_INDEX + 11 + 21 + 21;
            default:
                return PACK1_LEVEL1_INDEX;
        }
    }
    public static int GetCurrentLevel()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
    }

    public static void LoadSceneWithLoadingSplash(string str)
    {
        AddLoadingScreen();
        UnityEngine.SceneManagement.SceneManager.LoadScene(str);
    }
    public static void LoadSceneWithLoadingSplash(int sceneID)
    {
        AddLoadingScreen();
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneID);
    }

    public static void LoadNextScene(Scene scene)
    {
        // Only the scene named level4_20 leads back to the main menu; every other scene loads the
        // next build index, and levelNum grows in both cases.
        if (scene.name != "level4_20")
        {
            MySceneManager.LoadSceneWithLoadingSplash(scene.buildIndex+1);
        }
        else
        {
            MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.MAIN_MENU);
        }
        levelNum++;
    }

    public static void LoadCurrentScene()
    {
        MySceneManager.LoadSceneWithLoadingSplash(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
    public static void LoadMenuScene()
    {
        // Takes the single character after level in the current scene name, so level2_7 yields
        // level2_menu.
        MySceneManager.LoadSceneWithLoadingSplash(LEVEL_PRE_PREFICS + LevelManager.Instance.thisScene.name[LEVEL_PRE_PREFICS.Length] + LEVEL_POST_PREFICS);
    }

    public static void LoadLevelScene(int packID, int levelID)
    {
        MySceneManager.LoadSceneWithLoadingSplash(LEVEL_PRE_PREFICS + packID + "_" + levelID);
        MySceneManager.levelNum = levelID;
    }



}
