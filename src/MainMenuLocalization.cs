/*
 * Sets the credits button to the "credits" string in the current language's font.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuLocalization : LocalozationBase
{
    public Text credits;

    void Start()
    {
        base.Start();
        credits.font = lm.GetFont();
        credits.text = lm.GetText(CREDITS);
    }
}
