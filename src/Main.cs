/*
 * Tracks winning and losing for a level as a scene singleton. CanChange sums the cans left on the
 * three shelves found in Start. It schedules LevelComplete when none remain and resets the Timer
 * to three seconds once the balls run out. StartFailingTimer arms that Timer to call LevelFaled.
 */
using UnityEngine;
using System.Collections; using UnityEngine.UI;

public class Main : MonoBehaviour
{

    public GameMenuManager gameMenuManager;
    public static Main Instance { get { return instance; } }


    //////////Instance//////////
    static Main instance = null;
    /////////////////////////////

    [System.NonSerialized]
    public bool isBallsEmpty;

    private GameObject[] shelfs;
    private ShootBall SBScript;

    private Timer timer;
    /////////////////////////////
    [System.NonSerialized]
    public WindManager windManager;
    [System.NonSerialized]
    public bool isSyranex;
    private int totalCount;

    private bool isPlaing;



    void LevelComplete()
    {        
        isPlaing = false;
        windManager.DisableWind();
        // The value passed is balls.Count - index + 1, so 5 balls with index 3 gives 3.
        gameMenuManager.ShowWinMenu(SBScript.balls.Count - SBScript.index+1);
    }

    void LevelFaled()
    {
        // isPlaing makes the lose menu and the failed-attempt count happen at most once.
        if (isPlaing)
        {
            isPlaing = false;
            gameMenuManager.ShowLoseMenu();
            Analityc.GetInstance().IncNotPassedLevelAttempt();
        }
    }

    public void StartFailingTimer()
    {
        timer.StartTime(3, LevelFaled);
    }


    /// <summary>
    /// This fnction call when changing cans.
    /// </summary>
    public void CanChange()
    {
        totalCount = 0;
        foreach (GameObject go in shelfs)
        {
            totalCount += go.GetComponent<CanCount>().canCount;
        }


        //timer the win screen, if the shelfs haven't cans(for animation of dropping balls)
        if (totalCount == 0)
            Invoke("LevelComplete", 0.5f);

        //timer the lose screen, if there is no balls.
        if (isBallsEmpty == true)
        {
            timer.SetTime(3f);
        }
    }

    // create some objects:
    void Start()
    {
        windManager = WindManager.Instance;
        // Shelves are found by exact name, and CanChange needs each of them to carry a CanCount
        // component.
        shelfs = new GameObject[3]{
            GameObject.Find ("Shelf1"),GameObject.Find ("Shelf2"),GameObject.Find ("Shelf3") 
        };
        
        SBScript = ShootBall.Instance;

        Analityc.GetInstance().LevelStart(MySceneManager.GetCurrentLevel());

        //Timer
        timer = gameObject.AddComponent<Timer>();

        if(CameraContainer.Instance.GetActiveCamera() == CameraContainer.Instance.SyranexCamera)
        {
            isSyranex = true;
        }
        else
        {
            isSyranex = false;
        }
    }

    void Awake()
    {
        // A second instance destroys its own object at once, so the first one stays as Instance.
        if (instance)
        {
            DestroyImmediate(gameObject);
            return;
        }
        instance = this;

        isPlaing = true;
        isBallsEmpty = false;
    }
}
