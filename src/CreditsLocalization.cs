/*
 * Fills the credits screen's eleven Text labels. After base.Start caches the shared
 * LocalizationManager, each label first gets the current language's font and then its string. Each
 * string is looked up by a key built by joining fragments with "_".
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditsLocalization : LocalozationBase
{
    public Text kostyaTitle;
    public Text kostyaName;
    public Text kostyaLink;
    public Text borisTitle;
    public Text borisName;
    public Text borisLink;
    public Text davidTitle;
    public Text kdavidName;
    public Text davidLink;
    public Text thanksTitle;
    public Text thanksList;
    void Start()
    {
        // base.Start must come first because it sets lm, and every line below dereferences lm.
        base.Start();
        kostyaTitle.font = lm.GetFont();
        kostyaName.font = lm.GetFont();
        kostyaLink.font = lm.GetFont();
        borisTitle.font = lm.GetFont();
        borisName.font = lm.GetFont();
        borisLink.font = lm.GetFont();
        davidTitle.font = lm.GetFont();
        kdavidName.font = lm.GetFont();
        davidLink.font = lm.GetFont();
        thanksTitle.font = lm.GetFont();
        thanksList.font = lm.GetFont();

        // Example: CREDITS, SEP, KOSTYA, SEP and TITLE join to "credits_author_a_title". A key
        // absent from the loaded language yields the text "error".
        kostyaTitle.text = lm.GetText(CREDITS + SEP + KOSTYA + SEP + TITLE);
        kostyaName.text = lm.GetText(CREDITS + SEP + KOSTYA + SEP + NAME);
        kostyaLink.text = lm.GetText(CREDITS + SEP + KOSTYA + SEP + LINK);
        borisTitle.text = lm.GetText(CREDITS + SEP + BORIS + SEP + TITLE);
        borisName.text = lm.GetText(CREDITS + SEP + BORIS + SEP + NAME);
        borisLink.text = lm.GetText(CREDITS + SEP + BORIS + SEP + LINK);
        davidTitle.text = lm.GetText(CREDITS + SEP + DAVID + SEP + TITLE);
        kdavidName.text = lm.GetText(CREDITS + SEP + DAVID + SEP + NAME);
        davidLink.text = lm.GetText(CREDITS + SEP + DAVID + SEP + LINK);
        // The thanks block reads "credits_thanks_title" and "credits_thanks_list".
        thanksTitle.text = lm.GetText(CREDITS + SEP + THANKS + SEP + TITLE);
        thanksList.text = lm.GetText(CREDITS + SEP + THANKS + SEP + LIST);

    }

}
