using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests
{
    static void EmptyShelves()
    {
        Collider can = Game.Collider("Can");
        for (int i = 1; i <= 3; i++)
            for (int n = 0; n < 2; n++)
                GameObject.Find("Shelf" + i).SendMessage("OnTriggerExit", can);
    }

    [Fact]
    public void ThrowingBallsAndEmptyingTheShelvesWinsTheLevelOnAWindLevel()
    {
        Game.Start();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "level1_2")
                GameObject.Find("LevelManager").GetComponent<LevelManager>().enableWind = true;
        };
        Game.Load("level1_2");
        Game.Throw();
        Assert.Equal(1, ShootBall.Instance.index);
        Rigidbody ball = ShootBall.Instance.balls[0].GetComponent<Rigidbody>();
        Assert.False(ball.isKinematic);
        Scenes.Run(0.5f);
        Assert.True(ball.velocity.x > 0);

        EmptyShelves();
        Scenes.Run(0.4f);
        Assert.False(Game.Shown("WinMenu"));
        Scenes.Run(0.2f);
        Assert.True(Game.Shown("WinMenu"));
        Assert.Equal(2, SaveManager.LoadLevelStars(5));
        float wind = ball.velocity.x;
        Scenes.Run(0.5f);
        Assert.Equal(wind, ball.velocity.x);
    }

    [Fact]
    public void StarsFollowTheBallsLeftAndABetterScoreIsKept()
    {
        Game.StartLevel();
        GameMenuManager menus = GameObject.Find("GamePlay").GetComponent<GameMenuManager>();
        int[] ballsLeft = { 1, 2, 5, 1 }, stars = { 0, 1, 2, 2 };
        for (int i = 0; i < ballsLeft.Length; i++)
        {
            menus.ShowWinMenu(ballsLeft[i]);
            Assert.Equal(stars[i], SaveManager.LoadLevelStars(4));
        }
    }

    [Fact]
    public void LoseMenuComesThreeSecondsAfterTheLastBallUnlessCansMoveOrTheLevelIsWon()
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Game.StartLevel();
            Game.Throw();
            Game.Throw();
            Game.Throw();
            Scenes.Run(2);
            GameObject.Find("Shelf1").SendMessage("OnTriggerExit", Game.Collider("Can"));
            Scenes.Run(2);
            Assert.False(Game.Shown("LoseMenu"));
            Scenes.Run(1.1f);
            Assert.True(Game.Shown("LoseMenu"));
            Assert.Contains("level 4 not passed, attempt 1", log.ToString());

            Game.StartLevel();
            Game.Throw();
            Game.Throw();
            Game.Throw();
            EmptyShelves();
            Scenes.Run(4);
            Assert.True(Game.Shown("WinMenu"));
            Assert.False(Game.Shown("LoseMenu"));
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    // Three machines (Machine1..3 at x = 1..3) in the room, with can prefabs that record their copies.
    static Machine[] StartLevelWithMachines()
    {
        Machine[] machines = new Machine[3];
        Game.Start();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name != "room1")
                return;
            Transform holder = Scenes.Child("Holder", Scenes.Child("Machines", null).transform).transform;
            MachineManeger manager = Scenes.Add<MachineManeger>("MachineManeger");
            foreach (string prefab in new[] { "RegularCans", "ExplosionCans" })
            {
                GameObject cans = new GameObject(prefab);
                cans.AddComponent<Animator>();
                cans.AddComponent<Spawned>();
                if (prefab == "RegularCans") manager.regularCansPrefab = cans.transform; else manager.explosionCansPrefab = cans.transform;
            }
            manager.fakeCan = new GameObject("FakeCan");
            manager.fakeCan.transform.position = new Vector3(5, 5, 5);
            for (int i = 0; i < 3; i++)
            {
                machines[i] = Scenes.Add<Machine>("Machine" + (i + 1), holder);
                machines[i].gameObject.AddComponent<Animator>();
                machines[i].transform.position = new Vector3(i + 1, 0, 0);
                machines[i].machine = Scenes.Child("Body", machines[i].transform);
                machines[i].machine.AddComponent<Animator>().enabled = false;
                Scenes.Add<Rigidbody>("Part", machines[i].machine.transform).isKinematic = true;
                machines[i].redButton = Scenes.Child("RedButton", machines[i].transform);
                machines[i].flame = Scenes.Child("Flame", machines[i].transform);
                machines[i].flame.SetActive(false);
            }
            manager.machineObjects = machines.ToArray();
        };
        Game.Load("level1_1");
        return machines;
    }

    static float LastCansAt(string prefab)
    {
        return Spawned.copies.Last(g => g.name == prefab + "(Clone)").transform.position.x;
    }

    [Fact]
    public void MachinesFillOnThrowsAndExplodeWhenDestroyed()
    {
        Machine[] machines = StartLevelWithMachines();
        Assert.True(machines[2].machine.GetComponent<Animator>().enabled);
        Assert.Equal(3, LastCansAt("RegularCans"));
        Scenes.Run(1.1f);
        Assert.False(Spawned.copies[0].GetComponent<Animator>().enabled);
        Game.Throw();
        Engine.RunFrame();
        Assert.Equal(2, Spawned.copies.Count);

        foreach (Machine machine in machines)
            machine.gameObject.SendMessage("SelfDestroy");
        Assert.Equal(Vector3.zero, GameObject.Find("FakeCan").transform.position);
        Assert.True(machines[0].GetComponent<Animator>().enabled);
        Assert.False(machines[0].flame.activeInHierarchy);
        Scenes.Run(1.1f);
        Assert.True(machines[0].flame.activeInHierarchy);
        Assert.False(machines[0].machine.GetComponentsInChildren<Rigidbody>()[0].isKinematic);
    }

    [Fact]
    public void ThrowsSkipBlockedMachinesAndExplosionCansGoOnceToTheMachineHit()
    {
        Machine[] machines = StartLevelWithMachines();
        Collider can = Game.Collider("Can");
        machines[0].gameObject.SendMessage("OnTriggerEnter", can);
        machines[2].gameObject.SendMessage("OnTriggerEnter", can);
        Game.Throw();
        Engine.RunFrame();
        Assert.Equal(2, LastCansAt("RegularCans"));

        machines[2].gameObject.SendMessage("OnTriggerExit", can);
        machines[2].gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Game.Collider("Ball") });
        Assert.Equal(new[] { false, false, true }, machines.Select(m => m.redButton.activeInHierarchy));
        Game.Throw();
        Engine.RunFrame();
        Assert.Equal(3, LastCansAt("ExplosionCans"));
        Game.Throw();
        Engine.RunFrame();
        Assert.Single(Spawned.copies, g => g.name == "ExplosionCans(Clone)");
    }

    [Fact]
    public void InLevelButtonsLoadTheNextLevelRestartTheLevelMenuAndTheMainMenu()
    {
        Game.StartLevel("level3_5");
        GameObject.Find("GamePlay").SendMessage("LoadNextScene");
        Scenes.Run(0.1f);
        Assert.Equal("level3_6", LevelManager.Instance.thisScene.name);
        GameObject.Find("GamePlay").SendMessage("LoadCurrentScene");
        Scenes.Run(0.1f);
        Assert.Equal("level3_6", LevelManager.Instance.thisScene.name);
        GameObject.Find("GamePlay").SendMessage("LevelMenu");
        Engine.RunFrame();
        Assert.Equal("level3_menu", SceneManager.GetSceneAt(0).name);

        Game.StartLevel("level4_20");
        GameObject music = GameObject.Find("MusicGO");
        GameObject.Find("GamePlay").SendMessage("LoadNextScene");
        Engine.RunFrame();
        Assert.Equal("main_menu", SceneManager.GetSceneAt(0).name);

        Game.Load("level1_1");
        Scenes.Run(0.1f);
        GameObject.Find("GamePlay").SendMessage("ExitToMainMenu");
        Assert.True(music == null);
        Engine.RunFrame();
        Assert.Equal("main_menu", SceneManager.GetSceneAt(0).name);
    }

    [Fact]
    public void MiniGameHidesAllButItsOwnObjectsAndReleasesBalloons()
    {
        Game.Start();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "credits")
                Scenes.Add<MenuManager>("Menu");
            if (scene.name != "room1")
                return;
            Transform own = GameObject.Find("Scene").transform;
            Scenes.Child("Lamp", null);
            MiniGame miniGame = own.gameObject.AddComponent<MiniGame>();
            miniGame.baloon = Scenes.Child("Baloon", own);
            miniGame.baloon.AddComponent<Renderer>();
            miniGame.baloon.AddComponent<Spawned>();
        };
        Game.Load("credits");
        Scenes.Run(0.35f);
        Assert.False(Game.Shown("Menu"));
        Assert.False(Game.Shown("Lamp"));
        Assert.True(Game.Shown("Scene") && Game.Shown("SyraNexCamera"));
        Assert.InRange(Spawned.copies.Count, 3, 5);
        Assert.True(Spawned.copies.Select(g => g.GetComponent<Renderer>().material.color.r).Distinct().Count() > 1);
    }

    [Fact]
    public void CanWobblesEvery31stFrame()
    {
        Engine.Reset();
        Transform can = Scenes.Add<JahuaHuaCan>("Can").transform;
        float[] x = new float[62];
        for (int frame = 0; frame < 62; frame++)
        {
            Engine.RunFrame();
            x[frame] = can.position.x;
        }
        Assert.Equal(0, x[29]);
        Assert.Equal(-0.001f, x[30]);
        Assert.Equal(-0.001f, x[60]);
        Assert.Equal(0, x[61], 6);
    }
}
