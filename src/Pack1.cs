/*
 * Level-select handlers for pack 1; each one loads scene level1_N through LoadLevelScene and sets
 * levelNum to N.
 */
using UnityEngine;

public class Pack1 : MonoBehaviour
{
    static int PACK_ID = 1;



    void LoadLevel1()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 1);
    }
    void LoadLevel2()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 2);
    }
    void LoadLevel3()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 3);
    }
    void LoadLevel4()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 4);
    }
    void LoadLevel5()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 5);
    }
    void LoadLevel6()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 6);
    }
    void LoadLevel7()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 7);
    }
    void LoadLevel8()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 8);
    }
    void LoadLevel9()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 9);
    }
    void LoadLevel10()
    {
        // LoadLevel10 loads level1_10, the last of pack 1's ten levels; Pack_Menu unlocks pack 2
        // from the save slot at pack 1's first build index plus 9.
        MySceneManager.LoadLevelScene(PACK_ID, 10);
    }
}
