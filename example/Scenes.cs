// Plays Unity's part for the scenes, which are not in this repository: when a scene loads, it makes the objects
// that the scene would hold, those the game's main path needs, with their public fields set as Unity's inspector would.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Build is the sceneLoaded handler: it picks a scene by its name, makes that scene's objects in
/// the scene being built, and wires their public fields. The other members are helpers for Build
/// and for Program.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Shared font objects, handed to the LocalizationManager made for the main menu.
    /// </summary>
    static readonly Font englishFont = new Font { name = "English font" };
    static readonly Font russianFont = new Font { name = "Russian font" };
    static readonly Font chinaFont = new Font { name = "Chinese font" };

    public static void Build(Scene scene, LoadSceneMode mode)
    {
        string name = scene.name;
        // The init scene gets InitFinal with a delay of 3 and the camera rig; the rig is made only
        // here and in room1.
        if (name == "init")
        {
            Add<InitFinal>("Init").timeInSecondForLoadMainMenu = 3;
            Rig();
        }
        else if (name == "main_menu")
        {
            Localization();
            GameObject menu = new GameObject("MainMenu");
            menu.AddComponent<MainMenu>();
            menu.AddComponent<MenuManager>();
            // The Credits text is a root object of its own, so Text("Credits") can find it by
            // name.
            menu.AddComponent<MainMenuLocalization>().credits = Add<Text>("Credits");
            Pack_Menu packs = menu.AddComponent<Pack_Menu>();
            packs.pack1StarsText = Add<Text>("Pack1Stars");
            packs.pack2StarsText = Add<Text>("Pack2Stars");
            packs.pack3StarsText = Add<Text>("Pack3Stars");
            packs.pack4StarsText = Add<Text>("Pack4Stars");
            // Only packs 2 to 4 get a lockable object; pack 1 has no Pack1 object at all.
            packs.pack2GO = Lockable("Pack2");
            packs.pack3GO = Lockable("Pack3");
            packs.pack4GO = Lockable("Pack4");
            GameObject music = new GameObject("MusicGO");
            music.AddComponent<AudioSource>();
            music.AddComponent<NotDestroyObject>();
        }
        else if (name.EndsWith("_menu"))
        {
            // Reads the sixth character of the name as the pack digit, so a '1' there gives 1. Any
            // other character gives a value outside 1 to 4, which means no Pack component and a
            // 20-slot level array.
            int packID = name[5] - '0';
            GameObject menu = new GameObject("LevelMenu");
            menu.AddComponent<MenuManager>();
            if (packID == 1) menu.AddComponent<Pack1>();
            if (packID == 2) menu.AddComponent<Pack2>();
            if (packID == 3) menu.AddComponent<Pack3>();
            if (packID == 4) menu.AddComponent<Pack4>();
            LevelMenuLocalization localization = menu.AddComponent<LevelMenuLocalization>();
            localization.levelsTitle = new[] { Add<Text>("LevelTitle") };
            localization.menusTitle = new[] { Add<Text>("MenuTitle") };
            Level_Score score = menu.AddComponent<Level_Score>();
            score.packID = packID;
            // Pack 1 has 10 levels and every other pack 20.
            score.levelArray = new GameObject[packID == 1 ? 10 : 20];
            for (int i = 0; i < score.levelArray.Length; i++)
            {
                // Each level item is a root object named Level1, Level2 and so on, so Find reaches
                // it; the numbering restarts at 1 in each pack's menu.
                Transform level = Lockable("Level" + (i + 1));
                foreach (string star in new[] { "Star1", "Star2", "Star3" })
                {
                    // Yellow stars start inactive and white ones active, so a level shows no stars
                    // until something turns a yellow one on.
                    Child(star + "_y", level).SetActive(false);
                    Child(star + "_w", level);
                }
                score.levelArray[i] = level.gameObject;
            }
        }
        else if (name.StartsWith("level"))
        {
            // The "_menu" test comes first, so a name that starts with "level" and also ends with
            // "_menu" is built as a level menu, not here.
            LevelManager level = Add<LevelManager>("LevelManager");
            level.ballsCount = 3;
        }
        else if (name == "room1")
        {
            Rig();
            Transform room = new GameObject("Scene").transform;
            for (int i = 1; i <= 3; i++)
                Child("Shelf" + i, room).AddComponent<CanCount>().canCount = 2;
        }
        else if (name == "gamePlay")
        {
            GameObject gamePlay = new GameObject("GamePlay");
            GameMenuManager menus = gamePlay.AddComponent<GameMenuManager>();
            menus.winMenu = Child("WinMenu", gamePlay.transform);
            menus.loseMenu = Child("LoseMenu", gamePlay.transform);
            // Both menus start inactive, so Find misses them until ShowWinMenu or ShowLoseMenu
            // activates one.
            menus.winMenu.SetActive(false);
            menus.loseMenu.SetActive(false);
            gamePlay.AddComponent<Main>().gameMenuManager = menus;
            gamePlay.AddComponent<MenuButtons>();
            gamePlay.AddComponent<WindManager>();
            GamePlayLocalization localization = gamePlay.AddComponent<GamePlayLocalization>();
            // The titles are children of their menu, so Find and Scenes.Text reach them only while
            // that menu is shown.
            localization.winTitle = Add<Text>("WinTitle", menus.winMenu.transform);
            localization.loseTitle = Add<Text>("LoseTitle", menus.loseMenu.transform);
            localization.next = Add<Text>("Next", menus.winMenu.transform);
            localization.menusTitle = new[] { Add<Text>("MenuTitle", menus.loseMenu.transform) };
            localization.restartsTitle = new[] { Add<Text>("RestartTitle", menus.loseMenu.transform) };
        }
    }

    static void Localization()
    {
        LocalizationManager localization = Add<LocalizationManager>("LocalizationManager");
        localization.englishFont = englishFont;
        localization.russianFont = russianFont;
        localization.chinaFont = chinaFont;
    }

    // The headset's camera rig, kept across scenes, with the main camera that throws the balls.
    static void Rig()
    {
        GameObject rig = new GameObject("SyraNexCamera");
        rig.AddComponent<OculusDontDestroy>();
        CameraContainer cameras = rig.AddComponent<CameraContainer>();
        GameObject camera = Child("Camera", rig.transform);
        // Tagged MainCamera so that Camera.main finds it while the rig is active.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject ball = Child("Ball", rig.transform);
        ball.tag = "Ball";
        // The ball is a kinematic template kept under the rig. ShootBall.Init copies it, and a
        // throw turns isKinematic off on the copy.
        ball.AddComponent<Rigidbody>().isKinematic = true;
        ball.AddComponent<Collider>();
        camera.AddComponent<ShootBall>().ballPrefab = ball;
        cameras.SyranexCamera = camera;
        cameras.nonVRCamera = new GameObject("NON VR PLAYER");
        // Kept inactive, so GetActiveCamera returns the VR camera for as long as that camera is
        // active.
        cameras.nonVRCamera.SetActive(false);
    }

    /// <summary>
    /// Makes a root item with an inactive "locked" child and a "FillBar" child, the shape that
    /// Program reads for packs and levels.
    /// </summary>
    static Transform Lockable(string name)
    {
        Transform item = new GameObject(name).transform;
        Child("locked", item).SetActive(false);
        Child("FillBar", item);
        return item;
    }

    /// <summary>
    /// A null parent leaves a root object. It lands in the scene being built, or in the active
    /// scene outside a load.
    /// </summary>
    public static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Child(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Plays fixed frames of 0.02 s. Because t adds up in float, 0.5 s gives 25 frames or one more.
    /// </summary>
    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.02f)
            Engine.RunFrame(0.02f);
    }

    /// <summary>
    /// Throws if no active object has that name or if the object has no Text component.
    /// </summary>
    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }
}
