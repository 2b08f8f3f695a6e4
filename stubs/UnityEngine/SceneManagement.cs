// Stand-in for the Unity engine (UnityEngine.dll): scenes. The build's scene list is BuildScenes.txt beside the game;
// a scene asked for is loaded at the start of the next frame, and the host builds its objects on sceneLoaded.
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal class SceneData
    {
        public string name;
        public int buildIndex = -1;
        public bool isLoaded;
        public LoadSceneMode mode;
    }

    public struct Scene
    {
        internal readonly SceneData data;

        internal Scene(SceneData data) { this.data = data; }

        public string name { get { return data == null ? null : data.name; } }
        public int buildIndex { get { return data == null ? -1 : data.buildIndex; } }
        public bool isLoaded { get { return data != null && data.isLoaded; } }

        public GameObject[] GetRootGameObjects()
        {
            SceneData d = data;
            return GameObject.all.Where(g => g.scene == d && g.transform.parent == null).ToArray();
        }
    }

    public static class SceneManager
    {
        static readonly string[] buildScenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "BuildScenes.txt"));
        static readonly List<SceneData> loaded = new List<SceneData>();
        static readonly List<SceneData> asked = new List<SceneData>();
        internal static readonly SceneData dontDestroyOnLoad = new SceneData { name = "DontDestroyOnLoad", isLoaded = true };
        internal static SceneData active, building;

        // The host builds a scene's objects here; their Awake runs once all of them are made.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        static SceneManager() { Reset(); }

        internal static void Reset()
        {
            loaded.Clear();
            asked.Clear();
            active = new SceneData { name = "", isLoaded = true };
            loaded.Add(active);
            sceneLoaded = null;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(buildScenes[sceneBuildIndex], LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            SceneData scene = new SceneData { name = sceneName, buildIndex = Array.IndexOf(buildScenes, sceneName), mode = mode };
            if (scene.buildIndex < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' is not in the build");
                return;
            }
            asked.Add(scene);
            if (mode == LoadSceneMode.Additive)
                loaded.Add(scene);
        }

        public static Scene GetActiveScene() { return new Scene(active); }

        /// <summary>
        /// Sets any scene as active and returns nothing, unlike Unity, whose SetActiveScene returns
        /// a bool and refuses a scene that is not loaded.
        /// </summary>
        public static void SetActiveScene(Scene scene) { active = scene.data; }

        public static Scene GetSceneByName(string name) { return new Scene(loaded.FirstOrDefault(s => s.name == name)); }

        public static Scene GetSceneAt(int index) { return new Scene(loaded[index]); }

        internal static void LoadPending()
        {
            foreach (SceneData scene in asked.ToList())
            {
                asked.Remove(scene);
                if (scene.mode == LoadSceneMode.Single)
                {
                    GameObject.all.Where(g => g.scene != dontDestroyOnLoad && g.transform.parent == null).ToList().ForEach(g => g.DestroyTree());
                    loaded.Clear();
                    loaded.Add(scene);
                    active = scene;
                }
                scene.isLoaded = true;
                building = scene;
                Engine.toAwake = new List<MonoBehaviour>();
                if (sceneLoaded != null)
                    sceneLoaded(new Scene(scene), scene.mode);
                List<MonoBehaviour> made = Engine.toAwake;
                Engine.toAwake = null;
                building = null;
                Engine.Awake(made);
            }
        }
    }
}
