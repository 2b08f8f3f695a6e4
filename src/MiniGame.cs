/*
 * Turns the loaded scenes into a balloon show. Start deactivates every root object whose name is
 * not in the keep list, both in the active scene and in scene index 1 when that scene is loaded.
 * It then begins spawning balloons. CreateBaloon reschedules itself every 0.1 seconds, so it keeps
 * adding ten balloons a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniGame : MonoBehaviour
{

    public GameObject baloon;

    string[] gameObjectsNamesUsedInMiniGame = new string[]{"NON VR PLAYER", "SyraNexCamera","Scene", "MusicGO" };
    // Use this for initialization
    void Start()
    {
        Scene scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
        foreach (GameObject go in scene.GetRootGameObjects())
        {
            bool disable = true;
            foreach (string gameObjectName in gameObjectsNamesUsedInMiniGame)
            {
                // The name match is exact and case-sensitive.
                if (gameObjectName == go.name)
                {
                    disable = false;
                }
            }
            if (disable)
                go.SetActive(false);
        }

        scene = UnityEngine.SceneManagement.SceneManager.GetSceneAt(1);
        if (scene.isLoaded)
        {
            foreach (GameObject go in scene.GetRootGameObjects())
            {
                bool disable = true;
                foreach (string gameObjectName in gameObjectsNamesUsedInMiniGame)
                {
                    if (gameObjectName == go.name)
                    {
                        disable = false;
                    }
                }
                if (disable)
                    go.SetActive(false);
            }
        }
        CreateBaloon();
    }

    void CreateBaloon()
    {
        GameObject go = (GameObject)Instantiate(baloon);
        Random.Range(0, 154);
        // The integer Range excludes 154, so each channel runs from 0 to 153 out of 255, which
        // keeps colours at most about 60 percent bright.
        go.GetComponent<Renderer>().material.color = new Color(Random.Range(0, 154) / 255.0f, Random.Range(0, 154) / 255.0f, Random.Range(0, 154) / 255.0f);
        Invoke("CreateBaloon", 0.1f);

		// The offset from this object is -6 to 6 on x and z and -1 to 2 on y.
		go.transform.position = new Vector3(this.transform.position.x + Random.Range(-6f, 6f), this.transform.position.y + Random.Range(-1f, 2f), this.transform.position.z + Random.Range(-6f, 6f));
        print(go.transform.position);

    }

    // Update is called once per frame
    void Update()
    {
    }
}
