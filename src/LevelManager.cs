/*
 * Sets up a level. The first instance becomes Instance, and Start loads the room scene and
 * "gamePlay" additively. Update then polls every frame until both report loaded. At that point it
 * makes the room active, copies the ball counts and wind flag to the main camera's ShootBall, and
 * calls Init once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {

	static LevelManager inctance = null;
	public static  LevelManager  Instance{
		get{
			return inctance;
		}
	}

	public int ballsCount;
	public int extraBallsCount;
	public bool enableWind;
	public bool isPC;
    public string roomSceneName = "room1";
    bool init;
    [System.NonSerialized]
    public Scene thisScene;
	void Awake()
	{
		if(inctance)
		{
			// A second instance removes only this component, not its GameObject.
			Destroy(this);
			return;
		}
		inctance = this;
	}
	// Use this for initialization
	void Start()
    {
        init = false;
        thisScene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(roomSceneName, LoadSceneMode.Additive);
        SceneManager.LoadScene("gamePlay", LoadSceneMode.Additive);
    }
	
	// Update is called once per frame
	void Update () {
        if (!init)
        {
            Scene gamplay = SceneManager.GetSceneByName("gamePlay");
            Scene room = SceneManager.GetSceneByName(roomSceneName);
            if (gamplay.isLoaded && room.isLoaded)
            {
                SceneManager.SetActiveScene(room);

                ShootBall sb = Camera.main.GetComponent<ShootBall>();
                sb.ballsCount = this.ballsCount;
                sb.extraBallsCount = this.extraBallsCount;
                sb.enableWind = this.enableWind;
                sb.Init();

                init = true;
            }
        }
	}
}
