/*
 * Shows the "loading" string in the current language's font.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingLocalization : LocalozationBase
{
    public Text loading;

    void Start()
    {
        base.Start();
        loading.font = lm.GetFont();
        loading.text = lm.GetText(LOADING);
    }
}
