/*
 * Base for the screen localization components. It holds the key fragments that subclasses join
 * with SEP, and caches LocalizationManager.Inctance in lm.
 */
using UnityEngine;

public class LocalozationBase : MonoBehaviour
{
    /// <summary>
    /// Every joined combination must exist as an id in the loaded language; for example, TUTORIAL +
    /// SEP + WIND is "tutorial_wind".
    /// </summary>
    protected static string SEP = "_";
    protected static string LEVEL = "level";
    protected static string MENU = "menu";
    protected static string TITLE = "title";
    protected static string RESTART = "restart";
    protected static string BUY = "buy";
    protected static string UNLOCK = "unlock";
    protected static string THIS = "this";
    protected static string ALL = "all";
    protected static string LOCKED = "locked";
    protected static string LOADING = "loading";

    protected static string CREDITS = "credits";
    protected static string THANKS = "thanks";
    protected static string LIST = "list";
    protected static string NAME = "name";
    protected static string LINK = "link";
    protected static string KOSTYA = "author_a";
    protected static string BORIS = "author_b";
    protected static string DAVID = "author_c";
    protected static string WIN = "win";
    protected static string LOSE = "lose";
    protected static string NEXT = "next";

    protected static string TUTORIAL = "tutorial";
    protected static string OK = "ok";
    protected static string HOME = "home";
    protected static string BALL = "ball";
    protected static string CALIBRATION = "calibration";
    protected static string WIND = "wind";
    protected static string STOP = "stop";


    protected LocalizationManager lm;
    /// <summary>
    /// Subclasses hide this with their own Start, so each must call base.Start first or lm stays
    /// null. LocalizationManager must already have run Awake.
    /// </summary>
    protected void Start()
    {
        lm = LocalizationManager.Inctance;
    }

    void Update()
    {

    }
}
