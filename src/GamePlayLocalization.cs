/*
 * Localizes the win, lose and next labels. Every menu button shares "menu_title" and every restart
 * button shares "restart".
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayLocalization : LocalozationBase
{
    public Text winTitle;
    public Text loseTitle;
    public Text next;
    public Text[] menusTitle;
    public Text[] restartsTitle;
    void Start()
    {
        base.Start();
        winTitle.font = lm.GetFont();
        loseTitle.font = lm.GetFont();
        next.font = lm.GetFont();

        // The win title leads with the level number: levelNum 5 gives "5 " followed by the
        // "win_title" string.
        winTitle.text = MySceneManager.levelNum.ToString() + " " + lm.GetText(WIN + SEP + TITLE);
        loseTitle.text = lm.GetText(LOSE + SEP + TITLE);
        next.text = lm.GetText(NEXT);

        foreach (var item in menusTitle)
        {
            item.font = lm.GetFont();
            item.text = lm.GetText(MENU + SEP + TITLE);
        }

        foreach (var item in restartsTitle)
        {
            item.font = lm.GetFont();
            item.text = lm.GetText(RESTART);
        }
    }

}
