/*
 * Level-select handlers for pack 3: each LoadLevelN calls LoadLevelScene with PACK_ID, which loads
 * scene level3_N and sets levelNum to N.
 */
using UnityEngine;

public class Pack3 : MonoBehaviour
{
    /// <summary>
    /// Every handler reads this value, so all twenty of them load level3_ scenes.
    /// </summary>
    static int PACK_ID = 3;

    void LoadLevel1()
    {
        // LoadLevel1 loads level3_1; the handlers differ only in the level number.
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
        // LoadLevel10 builds the name level3_10 by joining the numbers into a string.
        MySceneManager.LoadLevelScene(PACK_ID, 10);
    }
    void LoadLevel11()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 11);
    }
    void LoadLevel12()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 12);
    }
    void LoadLevel13()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 13);
    }
    void LoadLevel14()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 14);
    }
    void LoadLevel15()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 15);
    }
    void LoadLevel16()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 16);
    }
    void LoadLevel17()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 17);
    }
    void LoadLevel18()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 18);
    }
    void LoadLevel19()
    {
        MySceneManager.LoadLevelScene(PACK_ID, 19);
    }
    void LoadLevel20()
    {
        // A saved score for level 20 unlocks pack 4; Pack_Menu checks the save slot at pack 3's
        // first build index plus 19.
        MySceneManager.LoadLevelScene(PACK_ID, 20);
    }
}
