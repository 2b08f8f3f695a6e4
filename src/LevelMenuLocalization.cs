/*
 * Gives every level button the "level_title" string and every menu button the "menu_title" string,
 * each in the current language's font.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMenuLocalization : LocalozationBase
{
    public Text[] levelsTitle;
    public Text[] menusTitle;
    void Start()
    {
        base.Start();

        foreach (var item in levelsTitle)
        {
            item.font = lm.GetFont();
            item.text = lm.GetText(LEVEL + SEP + TITLE);
        }

        foreach (var item in menusTitle)
        {
            item.font = lm.GetFont();
            item.text = lm.GetText(MENU + SEP + TITLE);
        }
    }
}
