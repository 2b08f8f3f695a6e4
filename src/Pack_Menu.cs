/*
 * Shows the pack-selection menu. Awake fixes where pack 1 starts in the build order. Start seeds
 * the star saves on first run, locks each pack whose previous pack has no saved score for its last
 * level, and fills in each pack's star total.
 */
using UnityEngine;
using UnityEngine.UI;
public class Pack_Menu : MonoBehaviour
{

    public Text pack1StarsText;
    public Text pack2StarsText;
    public Text pack3StarsText;
    public Text pack4StarsText;


    public Transform pack2GO;
    public Transform pack3GO;
    public Transform pack4GO;


    void LockingPack(Transform pack, int score)
    {
        // -1 marks a level with no saved score, which keeps the pack locked.
        if (score == -1)
        {
            pack.FindChild("locked").gameObject.SetActive(true);
            pack.FindChild("FillBar").gameObject.SetActive(false);
        }
        else
        {
            pack.FindChild("locked").gameObject.SetActive(false);
            pack.FindChild("FillBar").gameObject.SetActive(true);
        }
    }

    string GetStarsScoreString(int packID, int lenght)
    {
        int startIndex = MySceneManager.GetBuildIndexOfFirstLevel(packID);

        int scoreStars = 0;
        for (int i = startIndex; i < startIndex + lenght; i++)
        {
            int ss = SaveManager.LoadLevelStars(i);
            if (ss >= 0)
            {
                // Stored values 0, 1 and 2 count as 1, 2 and 3 stars, and -1 counts as none; pack
                // 1 with saves of 2 and 0 shows 4 / 30.
                scoreStars += ss + 1;
            }
        }
        return (scoreStars + " / " + lenght * 3);

    }

    void Awake()
    {
        // Pack 1's first level sits three build indices after this menu scene; this must run
        // before any index lookup.
        MySceneManager.PACK1_LEVEL1_INDEX = MySceneManager.GetCurrentLevel() + 3;
        print(MySceneManager.PACK1_LEVEL1_INDEX);
    }

    // Use this for initialization
    void Start()
    {

        if (SaveManager.FirstStart)
        {
            SaveManager.FirstStart = false;
            // Slots 0 to 199 start at -1.
            for (int i = 0; i < 200; i++)
            {
                SaveManager.SaveLevelStars(i, -1);
            }
        }



        // Pack 1 has ten levels, so its last is the first index plus 9; packs 2 and 3 use plus 19.
        int scoreStars = SaveManager.LoadLevelStars(MySceneManager.GetBuildIndexOfFirstLevel(1) + 9);
        LockingPack(pack2GO, scoreStars);

        scoreStars = SaveManager.LoadLevelStars(MySceneManager.GetBuildIndexOfFirstLevel(2) + 19);
        LockingPack(pack3GO, scoreStars);

        scoreStars = SaveManager.LoadLevelStars(MySceneManager.GetBuildIndexOfFirstLevel(3) + 19);
        LockingPack(pack4GO, scoreStars);


        pack1StarsText.text = GetStarsScoreString(1, 10);
        pack2StarsText.text = GetStarsScoreString(2, 20);
        pack3StarsText.text = GetStarsScoreString(3, 20);
        pack4StarsText.text = GetStarsScoreString(4, 20);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
        }

    }
}
