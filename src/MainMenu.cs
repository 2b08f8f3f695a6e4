/*
 * Main-menu handlers that each load a scene by name through MySceneManager, with the loading
 * overlay.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

    [System.NonSerialized]
    public Transform blackSprite;

    void LoadCredits()
    {
        // SREDITS holds the name of the credits scene.
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.SREDITS);
    }

    void LoadPack1()
    {
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.LEVEL1_MENU);
    }
    void LoadPack2()
    {
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.LEVEL2_MENU);
    }
    void LoadPack3()
    {
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.LEVEL3_MENU);
    }

    void LoadPack4()
    {
        MySceneManager.LoadSceneWithLoadingSplash(MySceneManager.LEVEL4_MENU);
    }

    void Update()
    {
    }
    // Use this for initialization
    void Start()
    {
       // Keeps the loaded prefab's transform; it is not instantiated here.
       GameObject go = (GameObject)Resources.Load("BlackSprite");
       blackSprite = go.transform;
    }
    
}
