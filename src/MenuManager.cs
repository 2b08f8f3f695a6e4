/*
 * Loads the room scene additively on Start, then polls each frame until it is loaded and makes it
 * the active scene once, so objects created afterwards go into it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{



    private bool init;

    public string roomSceneName = "room1";
    // Use this for initialization
    void Start()
    {
        init = false;
        SceneManager.LoadScene(roomSceneName, LoadSceneMode.Additive);
    }


    // Update is called once per frame
    void Update()
    {
        if (init == false)
        {
            Scene scene = SceneManager.GetSceneByName(roomSceneName);

            if (scene.isLoaded)
            {
                init = true;
                SceneManager.SetActiveScene(scene);
            }
        }
    }
}
