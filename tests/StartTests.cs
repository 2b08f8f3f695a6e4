using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void EveryLocalizationScreenFillsItsTextsAndFonts()
    {
        Game.Start(culture: "ru-RU");
        // Set before the screens exist so the win title reads level 3.
        MySceneManager.levelNum = 3;
        Type[] screens = { typeof(CreditsLocalization), typeof(FirstLevelLocalization), typeof(GamePlayLocalization), typeof(LevelMenuLocalization),
            typeof(LoadingLocalization), typeof(MainMenuLocalization), typeof(StopButtonLocalization), typeof(WindTutorialLocalization) };
        var texts = screens.SelectMany(type =>
        {
            // The screen type is only known at run time, so AddComponent is made generic by
            // reflection.
            Component screen = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(type.Name), null);
            return type.GetFields().Where(f => f.FieldType == typeof(Text) || f.FieldType == typeof(Text[])).Select(f =>
            {
                Text text = Scenes.Add<Text>(type.Name + "." + f.Name);
                // A Text[] field gets a one-element array, so every field adds exactly one Text to
                // the list.
                f.SetValue(screen, f.FieldType == typeof(Text) ? text : new[] { text });
                return text;
            }).ToList();
        }).ToList();
        Engine.RunFrame();

        // One Text per Text or Text[] field over the eight screens, so adding or removing such a
        // field changes 29.
        Assert.Equal(29, texts.Count);
        Assert.All(texts, t => Assert.Same(LocalizationManager.Inctance.russianFont, t.font));
        // GetText returns "error" for an unknown id, so this catches any field whose id has no
        // text.
        Assert.All(texts, t => Assert.NotEqual("error", t.text));
        Assert.Equal("Костя", Scenes.Text("CreditsLocalization.kostyaName"));
        Assert.Equal("3 уровень пройден", Scenes.Text("GamePlayLocalization.winTitle"));
        Assert.Equal("ОК", Scenes.Text("WindTutorialLocalization.ok"));
    }

    [Fact]
    public void LanguageFallsBackToEnglishAndAnUnknownIdIsAnError()
    {
        Game.Start(culture: "de-DE");
        LocalizationManager localization = LocalizationManager.Inctance;
        Assert.Equal("You lose", localization.GetText("lose_title"));
        Assert.Same(localization.englishFont, localization.GetFont());
        Assert.Equal("error", localization.GetText("no_such_text"));

        Game.Start(culture: "zh-CN");
        Assert.Equal("你输了", LocalizationManager.Inctance.GetText("lose_title"));
        Assert.Same(LocalizationManager.Inctance.chinaFont, LocalizationManager.Inctance.GetFont());
    }

    [Fact]
    public void SplashPassesToTheMainMenuAfterItsTimeOrAClick()
    {
        Game.Start("init");
        // The splash must last past 2.5 s but end by 3.1 s.
        Scenes.Run(2.5f);
        Assert.Equal("init", SceneManager.GetActiveScene().name);
        Scenes.Run(0.6f);
        Assert.Equal("main_menu", SceneManager.GetSceneAt(0).name);

        Game.Start("init");
        Game.Throw();
        Engine.RunFrame();
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MainMenuButtonsLoadTheirSceneUnderTheLoadingOverlay()
    {
        string[] buttons = { "LoadCredits", "LoadPack1", "LoadPack2", "LoadPack3", "LoadPack4" };
        string[] scenes = { "credits", "level1_menu", "level2_menu", "level3_menu", "level4_menu" };
        for (int i = 0; i < buttons.Length; i++)
        {
            Game.Start();
            GameObject.Find("MainMenu").SendMessage(buttons[i]);
            // The overlay is parented to the camera at once, before the scene switch one frame
            // later.
            Assert.Same(Camera.main.transform, GameObject.Find("BlackSprite(Clone)").transform.parent);
            Engine.RunFrame();
            Assert.Equal(scenes[i], SceneManager.GetSceneAt(0).name);
        }
    }

    static bool Locked(string item) { return GameObject.Find(item).transform.FindChild("locked").gameObject.activeInHierarchy; }

    [Fact]
    public void FirstStartResetsProgressAndPacksShowTheirStars()
    {
        Game.Start("init");
        // Stars saved before the main menu's first start must be wiped to -1, and FirstStart must
        // be off afterwards.
        SaveManager.SaveLevelStars(4, 2);
        Game.Load("main_menu");
        Assert.Equal(-1, SaveManager.LoadLevelStars(4));
        Assert.False(SaveManager.FirstStart);

        // Each level's shown stars are the saved value plus one: Pack1 shows 4 as (2+1)+(0+1),
        // Pack2 shows 2 as 1+1, and -1 means no record.
        SaveManager.SaveLevelStars(4, 2);
        SaveManager.SaveLevelStars(5, 0);
        SaveManager.SaveLevelStars(15, 1);
        Game.Load("main_menu");
        Assert.Equal("4 / 30", Scenes.Text("Pack1Stars"));
        Assert.Equal("2 / 60", Scenes.Text("Pack2Stars"));
        Assert.Equal("0 / 60", Scenes.Text("Pack4Stars"));
    }

    [Fact]
    public void EachPackOpensWithTheLastLevelOfThePackBefore()
    {
        Game.Start();
        Assert.True(Locked("Pack2") && Locked("Pack3") && Locked("Pack4"));
        int[] lastLevels = { 13, 34, 55 };
        for (int pack = 2; pack <= 4; pack++)
        {
            // Even zero stars on that level opens the next pack, but only that one.
            SaveManager.SaveLevelStars(lastLevels[pack - 2], 0);
            Game.Load("main_menu");
            Assert.False(Locked("Pack" + pack));
            if (pack < 4)
                Assert.True(Locked("Pack" + (pack + 1)));
        }
    }

    [Fact]
    public void LevelMenuShowsStarsLocksALevelBehindAnUnpassedOneAndLoadsALevel()
    {
        Game.Start();
        // Level1 passed opens Level2, while unpassed Level2 keeps Level3 locked.
        SaveManager.SaveLevelStars(4, 1);
        Game.Load("level1_menu");
        Transform level1 = GameObject.Find("Level1").transform;
        Assert.True(level1.FindChild("Star2_y").gameObject.activeInHierarchy);
        Assert.False(level1.FindChild("Star3_y").gameObject.activeInHierarchy);
        Assert.False(Locked("Level2"));
        Assert.True(Locked("Level3"));

        GameObject.Find("LevelMenu").SendMessage("LoadLevel3");
        Engine.RunFrame();
        Assert.Equal("level1_3", SceneManager.GetSceneAt(0).name);
        Assert.Equal(3, MySceneManager.levelNum);
    }

    [Fact]
    public void LevelLoadsRoomAndGamePlayAndStartsShootBall()
    {
        Game.StartLevel("level2_4");
        Assert.Equal("level2_4", LevelManager.Instance.thisScene.name);
        Assert.True(SceneManager.GetSceneByName("gamePlay").isLoaded);
        Assert.Equal("room1", SceneManager.GetActiveScene().name);
        Assert.Equal(3, ShootBall.Instance.balls.Count);
        Assert.Same(GameObject.Find("Balls").transform, ShootBall.Instance.balls[0].transform.parent);
    }

    [Fact]
    public void MusicAndCameraRigAreKeptAcrossScenesWithoutDuplicates()
    {
        Game.Start();
        GameObject music = GameObject.Find("MusicGO"), rig = GameObject.Find("SyraNexCamera");
        Game.Load("level1_menu");
        Assert.Same(music, GameObject.Find("MusicGO"));
        Assert.Same(rig, GameObject.Find("SyraNexCamera"));
        Assert.DoesNotContain(SceneManager.GetSceneByName("room1").GetRootGameObjects(), g => g.name == "SyraNexCamera");

        Game.Load("main_menu");
        // Unity's overloaded == reports a destroyed object as null, which Assert.Null would not
        // see, so the old music object must be gone here while a new one plays.
        Assert.True(music == null);
        Assert.True(GameObject.Find("MusicGO").GetComponent<AudioSource>().isPlaying);
    }
}
