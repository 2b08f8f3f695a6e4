/*
 * Fills the locked-level purchase panel. Titles and buy buttons come from localized strings, and
 * the two unlock labels add prices from IAPManagerSyranex: one for purchaseMenuManager's pack and
 * one for the bundle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PurchaseMenuLocalization : LocalozationBase {

    public PurchaseMenuManager purchaseMenuManager;
    public Text title;
    public Text thisLevelTextWithPrice;
    public Text allLevelTextWithPrice;

    public Text allBuyText;
    public Text thisBuyText;


    void Start () {
        base.Start();
        StartCoroutine(Initialize());
	}

    IEnumerator Initialize()
    {
        // Waits one frame before filling the labels, so they are set after this frame's Start
        // calls.
        yield return null;
        title.font = lm.GetFont();

        title.text = lm.GetText(LEVEL + SEP + LOCKED);

        thisLevelTextWithPrice.font = lm.GetFont();
        // If no price is found, the label ends with the unlock string followed by a single space.
        thisLevelTextWithPrice.text = lm.GetText(UNLOCK + SEP + THIS) + 
        " "+IAPManagerSyranex.Instance.GetThisLevelLockalizedPrice(purchaseMenuManager.packID);

        allLevelTextWithPrice.font = lm.GetFont();
        allLevelTextWithPrice.text = lm.GetText(UNLOCK + SEP + ALL) + 
        " " + IAPManagerSyranex.Instance.GetAllLevelLockalizedPrice();

        allBuyText.font = lm.GetFont();
        allBuyText.text = lm.GetText(BUY + SEP + ALL);

        thisBuyText.font = lm.GetFont();
        thisBuyText.text = lm.GetText(BUY + SEP + THIS);
    }
}
