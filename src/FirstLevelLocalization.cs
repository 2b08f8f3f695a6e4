/*
 * Localizes the first level's tutorial panels. The four titles read "tutorial_restart",
 * "tutorial_home", "tutorial_calibration" and "tutorial_ball", and every label in okTexts shows
 * the shared "ok" string.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstLevelLocalization : LocalozationBase
{

    public Text restartTutorialTitle;
    public Text homeTutorialTitle;
    public Text calibrationTutorialTitle;
    public Text takeBallTutorialTitle;

    public Text[] okTexts;

    void Start()
    {
        base.Start();
        restartTutorialTitle.font = lm.GetFont();
        restartTutorialTitle.text = lm.GetText(TUTORIAL + SEP + RESTART);

        homeTutorialTitle.font = lm.GetFont();
        homeTutorialTitle.text = lm.GetText(TUTORIAL + SEP + HOME);

        calibrationTutorialTitle.font = lm.GetFont();
        calibrationTutorialTitle.text = lm.GetText(TUTORIAL + SEP + CALIBRATION);

        takeBallTutorialTitle.font = lm.GetFont();
        takeBallTutorialTitle.text = lm.GetText(TUTORIAL + SEP + BALL);

        // An empty okTexts skips the loop, and a null entry throws when its font is set.
        foreach (var item in okTexts)
        {
            item.font = lm.GetFont();
            item.text = lm.GetText(OK);
        }
    }

}
