/*
 * Localizes the wind tutorial: its title reads "tutorial_wind" and its button reads "ok", both in
 * the current font.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindTutorialLocalization : LocalozationBase
{
    public Text windTutorialTitle;
    public Text ok;

    void Start()
    {
        base.Start();
        windTutorialTitle.font = lm.GetFont();
        windTutorialTitle.text = lm.GetText(TUTORIAL + SEP + WIND);

        ok.font = lm.GetFont();
        ok.text = lm.GetText(OK);

    }

}
