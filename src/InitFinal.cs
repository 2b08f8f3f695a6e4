using UnityEngine;
using UnityEngine.SceneManagement;

public class InitFinal : MonoBehaviour
{
    public float timeInSecondForLoadMainMenu;

    // Use this for initialization
    void Start()
    {
        // Invoke finds the method by name, so renaming LoadMainMenu breaks the timed load.
        Invoke("LoadMainMenu", timeInSecondForLoadMainMenu);
    }

    // Update is called once per frame
    void Update()
    {
        // A click or tap loads the next scene before the timer ends.
        if (Input.GetMouseButtonDown(0))
        {
            LoadMainMenu();
        }
    }


    public void LoadMainMenu()
    {
        MySceneManager.LoadNextScene(SceneManager.GetActiveScene());
    }
}
