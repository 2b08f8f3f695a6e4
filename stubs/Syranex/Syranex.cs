// Stand-in for the Syranex SDK and its Android in-app billing, a billing service that is not rebuilt here.
// It answers unpaid: only a test's own call (SyranexAPIBilling.Instance.nextPurchaseSucceeds) makes a purchase succeed.
// The products and their prices are filled by whoever plays the store (a test or the example).
using System;
using System.Collections.Generic;

namespace Assets.SyranexAPI.Scripts
{
    public class SyranexAPI
    {
        // Settable so that a test starts from an account of its own.
        public static SyranexAPI Instance { get; set; } = new SyranexAPI();

        public bool FullProfile;
        internal readonly HashSet<string> bought = new HashSet<string>();

        public bool GetInAppProductStatus(string sku) { return bought.Contains(sku); }
    }

    public class SyranexAPIBilling
    {
        public static SyranexAPIBilling Instance { get; } = new SyranexAPIBilling();

        public bool nextPurchaseSucceeds;

        public void PurchaseSelected(string sku)
        {
            bool paid = nextPurchaseSucceeds;
            nextPurchaseSucceeds = false;
            if (paid)
                SyranexAPI.Instance.bought.Add(sku);
            AndroidInAppPurchaseManager.Purchased(new BillingResult { isSuccess = paid, purchase = new Purchase { SKU = sku } });
        }
    }

    public class AndroidInAppPurchaseManager
    {
        public static event Action<BillingResult> ActionProductPurchased;
        public static AndroidInAppPurchaseManager Instance { get; } = new AndroidInAppPurchaseManager();

        public readonly Store Inventory = new Store();

        internal static void Purchased(BillingResult result)
        {
            if (ActionProductPurchased != null)
                ActionProductPurchased(result);
        }
    }

    public class Store
    {
        public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
    }

    public class GoogleProductTemplate
    {
        public string SKU;
        public string LocalizedPrice;
        public string PriceCurrencyCode;
    }

    public class BillingResult
    {
        public bool isSuccess;
        public Purchase purchase;
    }

    public class Purchase
    {
        public string SKU;
    }
}
