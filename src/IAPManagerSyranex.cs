/*
 * Wraps in-app purchases of level packs 2, 3 and 4 and an all-levels bundle. Each product has a
 * plain SKU and a "_dis" SKU, and FullProfile decides which one is bought and whose price is
 * shown. Purchases go out through SyranexAPIBilling. Results come back through
 * AndroidInAppPurchaseManager's purchase event to ProcessPurchase, which records unlocked packs in
 * SaveManager and notifies PurchaseMenuManager. Ownership checks accept either SKU.
 */
using UnityEngine;
using Assets.SyranexAPI.Scripts;


public class IAPManagerSyranex : MonoBehaviour
{
    public static string LEVEL2 = "level2";
    public static string LEVEL3 = "level3";
    public static string LEVEL4 = "level4";
    public static string ALL_LEVELS = "all_levels";

    public static string LEVEL2_DIS = "level2_dis";
    public static string LEVEL3_DIS = "level3_dis";
    public static string LEVEL4_DIS = "level4_dis";
    public static string ALL_LEVELS_DIS = "all_levels_dis";
    public static IAPManagerSyranex Instance { get; set; }

    void Awake()
    {
        Instance = this;
        // Subscribing here is how ProcessPurchase receives the billing results raised by this
        // static event.
        AndroidInAppPurchaseManager.ActionProductPurchased += ProcessPurchase;
    }

    /// <summary>
    /// Buys pack 2 under "level2" when FullProfile is false and "level2_dis" when it is true.
    /// BuyLevel3, BuyLevel4 and BuyAllLevels follow the same rule.
    /// </summary>
    public void BuyLevel2()
    {
        if (!SyranexAPI.Instance.FullProfile)
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL2);
        }
        else
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL2_DIS);
        }
    }

    public void BuyLevel3()
    {
        if (!SyranexAPI.Instance.FullProfile)
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL3);
        }
        else
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL3_DIS);
        }
    }

    public void BuyLevel4()
    {
        if (!SyranexAPI.Instance.FullProfile)
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL4);
        }
        else
        {
            SyranexAPIBilling.Instance.PurchaseSelected(LEVEL4_DIS);
        }
    }

    public void BuyAllLevels()
    {
        if (!SyranexAPI.Instance.FullProfile)
        {
            SyranexAPIBilling.Instance.PurchaseSelected(ALL_LEVELS);
        }
        else
        {
            SyranexAPIBilling.Instance.PurchaseSelected(ALL_LEVELS_DIS);
        }
    }

    /// <summary>
    /// Owning either all-levels SKU returns true for any packID, even one outside 2 to 4. Otherwise
    /// packs 2, 3 and 4 check both of their SKUs, and any other ID returns false. Example: packID 3
    /// with only "level3_dis" owned returns true.
    /// </summary>
    public bool getPurchaseStatus(int packID)
    {
        if (SyranexAPI.Instance.GetInAppProductStatus(ALL_LEVELS) || SyranexAPI.Instance.GetInAppProductStatus(ALL_LEVELS_DIS))
        {
            return true;
        }
        switch (packID)
        {
            case 2:
                return SyranexAPI.Instance.GetInAppProductStatus(LEVEL2) || SyranexAPI.Instance.GetInAppProductStatus(LEVEL2_DIS);
            case 3:
                return SyranexAPI.Instance.GetInAppProductStatus(LEVEL3) || SyranexAPI.Instance.GetInAppProductStatus(LEVEL3_DIS);
            case 4:
                return SyranexAPI.Instance.GetInAppProductStatus(LEVEL4) || SyranexAPI.Instance.GetInAppProductStatus(LEVEL4_DIS);
            default:
                return false;
        }
    }


    /// <summary>
    /// SKUs are compared ordinally, so case must match exactly. A successful all-levels purchase
    /// marks packs 2, 3 and 4 as bought. A successful purchase of an unmatched SKU saves nothing
    /// and does not call Bought.
    /// </summary>
    public void ProcessPurchase(BillingResult result)
    {

        print("ProcessPurchase Start");
        if (result.isSuccess)
        {
            if (string.Equals(result.purchase.SKU, LEVEL2, System.StringComparison.Ordinal) || string.Equals(result.purchase.SKU, LEVEL2_DIS, System.StringComparison.Ordinal))
            {
                SaveManager.SetLevelBoughtStatus(2, true);
                PurchaseMenuManager.Instance.Bought();
            }
            else if (string.Equals(result.purchase.SKU, LEVEL3, System.StringComparison.Ordinal) || string.Equals(result.purchase.SKU, LEVEL3_DIS, System.StringComparison.Ordinal))
            {
                SaveManager.SetLevelBoughtStatus(3, true);
                PurchaseMenuManager.Instance.Bought();
            }
            else if (string.Equals(result.purchase.SKU, LEVEL4, System.StringComparison.Ordinal) || string.Equals(result.purchase.SKU, LEVEL4_DIS, System.StringComparison.Ordinal))
            {
                SaveManager.SetLevelBoughtStatus(4, true);
                PurchaseMenuManager.Instance.Bought();
            }
            else if (string.Equals(result.purchase.SKU, ALL_LEVELS, System.StringComparison.Ordinal) || string.Equals(result.purchase.SKU, ALL_LEVELS_DIS, System.StringComparison.Ordinal))
            {
                SaveManager.SetLevelBoughtStatus(2, true);
                SaveManager.SetLevelBoughtStatus(3, true);
                SaveManager.SetLevelBoughtStatus(4, true);
                PurchaseMenuManager.Instance.Bought();
            }
        }
        else
        {
            // On failure nothing is saved and the menu is not notified; only the SKU is logged.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", result.purchase.SKU));
        }
    }

    /// <summary>
    /// Scans the inventory for the SKU the Buy methods would use and returns its localized price.
    /// For example, packID 3 gives "level3_dis" when FullProfile is true and "level3" otherwise.
    /// Returns an empty string if no product matches.
    /// </summary>
    public string GetThisLevelLockalizedPrice(int packID)
    {
        Debug.Log("start GetThisLevelLockalizedPrice");

        if (SyranexAPI.Instance.FullProfile)
        {
            foreach (GoogleProductTemplate item in AndroidInAppPurchaseManager.Instance.Inventory.Products)
            {
                if (item.SKU == "level" + packID + "_dis")
                {
                    return item.LocalizedPrice;
                }
            }
        }
        else
        {
            foreach (GoogleProductTemplate item in AndroidInAppPurchaseManager.Instance.Inventory.Products)
            {
                if (item.SKU == "level" + packID)
                {
                    Debug.Log("GetAllLevelLockalizedPrice" + item.LocalizedPrice);
                    return item.LocalizedPrice;
                }
            }
        }

        Debug.Log("empty");
        return string.Empty;
    }

    /// <summary>
    /// Runs the same scan for the bundle, matching ALL_LEVELS_DIS or ALL_LEVELS according to
    /// FullProfile, and returns an empty string when absent.
    /// </summary>
    public string GetAllLevelLockalizedPrice()
    {
        Debug.Log("start GetAllLevelLockalizedPrice");
        if (SyranexAPI.Instance.FullProfile)
        {

            foreach (GoogleProductTemplate item in AndroidInAppPurchaseManager.Instance.Inventory.Products)
            {
                if (item.SKU == ALL_LEVELS_DIS)
                {
                    return item.LocalizedPrice;
                }
            }
        }
        else
        {
            foreach (GoogleProductTemplate item in AndroidInAppPurchaseManager.Instance.Inventory.Products)
            {
                if (item.SKU == ALL_LEVELS)
                {
                    Debug.Log("GetAllLevelLockalizedPrice" + item.LocalizedPrice);
                    return item.LocalizedPrice;
                }
            }

        }
        Debug.Log("empty");
        return string.Empty;
    }

    /// <summary>
    /// Returns the currency code of the first inventory product, so the inventory needs at least
    /// one product.
    /// </summary>
    public string GetLanguage()
    {
        return AndroidInAppPurchaseManager.Instance.Inventory.Products[0].PriceCurrencyCode;
    }
}
