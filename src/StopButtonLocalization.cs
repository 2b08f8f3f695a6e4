/*
 * Localizes the stop-button tutorial: its title reads "tutorial_stop" and its button reads "ok",
 * both in the current font.
 */
using UnityEngine;
using UnityEngine.UI;

public class StopButtonLocalization : LocalozationBase
{

    public Text stopTutorialTitle;
    public Text ok;
  
    void Start()
    {
        base.Start();
        stopTutorialTitle.font = lm.GetFont();
        stopTutorialTitle.text = lm.GetText(TUTORIAL + SEP + STOP);
       
        ok.font = lm.GetFont();
        ok.text = lm.GetText(OK);
      
    }

}
