// The example: plays Unity's part on the game's main path, once, and prints what each screen shows.
// It loads build scene 0, runs frames, and presses the menus' buttons with SendMessage, as Unity's UI would.
// Nothing is bought here. Run with LANG=ru_RU.UTF-8 or zh_CN.UTF-8 for the Russian or Chinese texts.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Build must be subscribed before anything loads, because each scene's objects are made only in
// the sceneLoaded handler. LoadScene only queues the scene, and it is built during the frames that
// Run plays.
SceneManager.sceneLoaded += Scenes.Build;
SceneManager.LoadScene(0);
Scenes.Run(0.1f);
Console.WriteLine("== Splash (" + SceneManager.GetActiveScene().name + ")");
// Loops until the active scene's name changes, and never ends if the splash does not move on;
// Time.time then tells how long that took.
while (SceneManager.GetActiveScene().name == "init")
    Engine.RunFrame();
Console.WriteLine("passed to " + SceneManager.GetActiveScene().name + " after " + Time.time.ToString("0.0") + " s");
Scenes.Run(0.5f);

Console.WriteLine("== Main menu");
Console.WriteLine(Scenes.Text("Credits"));
for (int pack = 1; pack <= 4; pack++)
{
    GameObject packGO = GameObject.Find("Pack" + pack);
    // Scenes makes no Pack1 object, so Find gives null and pack 1 counts as unlocked. For packs 2
    // to 4 the flag is their "locked" child, which Scenes makes inactive.
    bool locked = packGO != null && packGO.transform.FindChild("locked").gameObject.activeInHierarchy;
    Console.WriteLine("pack " + pack + ": " + Scenes.Text("Pack" + pack + "Stars") + " stars" + (locked ? ", locked" : ""));
}

Console.WriteLine("== Pressing pack 1");
GameObject.Find("MainMenu").SendMessage("LoadPack1");
Scenes.Run(0.5f);
Console.WriteLine("== Level menu of pack 1 (" + SceneManager.GetSceneAt(0).name + "): " + Scenes.Text("LevelTitle") + ", " + Scenes.Text("MenuTitle"));
for (int level = 1; level <= 10; level++)
{
    Transform item = GameObject.Find("Level" + level).transform;
    int stars = 0;
    // A level's stars are its active yellow children. Scenes makes them inactive, so a level
    // counts 0 until something turns one on.
    foreach (string star in new[] { "Star1_y", "Star2_y", "Star3_y" })
        if (item.FindChild(star).gameObject.activeInHierarchy)
            stars++;
    Console.WriteLine("level " + level + ": " + stars + " stars" + (item.FindChild("locked").gameObject.activeInHierarchy ? ", locked" : ""));
}

Console.WriteLine("== Pressing level 1");
GameObject.Find("LevelMenu").SendMessage("LoadLevel1");
Scenes.Run(0.5f);
// GetSceneAt indexes the loaded scene list and throws unless at least three scenes are loaded by
// now.
Console.WriteLine("== Level " + MySceneManager.levelNum + " (" + LevelManager.Instance.thisScene.name + "), scenes loaded: "
    + SceneManager.GetSceneAt(1).name + ", " + SceneManager.GetSceneAt(2).name + "; active: " + SceneManager.GetActiveScene().name);
Console.WriteLine("balls: " + ShootBall.Instance.balls.Count);
// Each pass holds the mouse button for one frame. ShootBall.Update throws balls[index] and
// advances index, so index - 1 names the ball just thrown, and the loop ends once every ball is
// out.
while (ShootBall.Instance.index < ShootBall.Instance.balls.Count)
{
    Input.mouseButton0Down = true;
    Engine.RunFrame();
    Console.WriteLine("trigger: ball " + ShootBall.Instance.index + " thrown at " + ShootBall.Instance.balls[ShootBall.Instance.index - 1].GetComponent<Rigidbody>().velocity);
    Scenes.Run(0.5f);
}
// Each throw was followed by Run(0.5f), so half a second back is about when the last ball left.
float lastThrow = Time.time - 0.5f;
// Find sees only active objects and the lose menu starts inactive, so this waits until the menu is
// shown; it loops forever if the level never fails.
while (GameObject.Find("LoseMenu") == null)
    Engine.RunFrame();
Console.WriteLine("== Lose menu, " + (Time.time - lastThrow).ToString("0.0") + " s after the last ball: "
    + Scenes.Text("LoseTitle") + " | " + Scenes.Text("MenuTitle") + " | " + Scenes.Text("RestartTitle"));
