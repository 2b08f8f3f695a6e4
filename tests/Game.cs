using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's world is one per process: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game anew on the stand-in, with the example's scenes.
static class Game
{
    public static void Start(string scene = "main_menu", string culture = "en-US")
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Engine.Reset();
        Spawned.copies.Clear();
        SceneManager.sceneLoaded += Scenes.Build;
        Load(scene);
    }

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Scenes.Run(0.1f);
    }

    // A level with its room and gamePlay scenes loaded, after the main menu set the build indices.
    public static void StartLevel(string level = "level1_1")
    {
        Start();
        Load(level);
    }

    public static void Throw()
    {
        Input.mouseButton0Down = true;
        Engine.RunFrame();
    }

    public static bool Shown(string name) { return GameObject.Find(name) != null; }

    public static Collider Collider(string tag)
    {
        Collider collider = Scenes.Add<Collider>(tag);
        collider.tag = tag;
        return collider;
    }
}

// Put on a prefab, it records each copy the game makes of it.
class Spawned : MonoBehaviour
{
    public static readonly List<GameObject> copies = new List<GameObject>();

    void Awake()
    {
        if (name.EndsWith("(Clone)"))
            copies.Add(gameObject);
    }
}
