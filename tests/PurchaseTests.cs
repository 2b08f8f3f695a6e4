using System.Collections.Generic;
using Assets.SyranexAPI.Scripts;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class PurchaseTests
{
    static readonly List<string> skus = new List<string>();

    static PurchaseTests()
    {
        AndroidInAppPurchaseManager.ActionProductPurchased += result => skus.Add(result.purchase.SKU);
        string[] prices = { "level2", "$1.99", "level2_dis", "$0.99", "level3", "$1.98", "level4", "$1.97", "all_levels", "$4.99", "all_levels_dis", "$2.49" };
        for (int i = 0; i < prices.Length; i += 2)
            AndroidInAppPurchaseManager.Instance.Inventory.Products.Add(new GoogleProductTemplate { SKU = prices[i], LocalizedPrice = prices[i + 1], PriceCurrencyCode = "USD" });
    }

    // A new account and store; a paid pack's menu holds the store's manager and the purchase panel.
    static void Start(bool fullProfile = false)
    {
        SyranexAPI.Instance = new SyranexAPI { FullProfile = fullProfile };
        skus.Clear();
        Game.Start();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (!scene.name.EndsWith("_menu") || scene.name == "level1_menu")
                return;
            Scenes.Add<IAPManagerSyranex>("IAP");
            GameObject panel = new GameObject("PurchaseMenu");
            PurchaseMenuLocalization texts = panel.AddComponent<PurchaseMenuLocalization>();
            texts.purchaseMenuManager = panel.AddComponent<PurchaseMenuManager>();
            texts.purchaseMenuManager.packID = scene.name[5] - '0';
            texts.title = Scenes.Add<Text>("Title", panel.transform);
            texts.thisLevelTextWithPrice = Scenes.Add<Text>("ThisPrice", panel.transform);
            texts.allLevelTextWithPrice = Scenes.Add<Text>("AllPrice", panel.transform);
            texts.thisBuyText = Scenes.Add<Text>("BuyThis", panel.transform);
            texts.allBuyText = Scenes.Add<Text>("BuyAll", panel.transform);
        };
    }

    static void Buy(string button, bool paid)
    {
        SyranexAPIBilling.Instance.nextPurchaseSucceeds = paid;
        GameObject.Find("IAP").SendMessage(button);
    }

    static bool Bought(int packID) { return PlayerPrefs.GetInt("level_bought_" + packID, 0) == 1; }

    [Fact]
    public void PanelShowsPricesUntilThePackIsBought()
    {
        Start();
        Game.Load("level2_menu");
        Assert.True(Game.Shown("PurchaseMenu"));
        Assert.Equal("Levels locked", Scenes.Text("Title"));
        Assert.Equal("Unlock this pack $1.99", Scenes.Text("ThisPrice"));
        Assert.Equal("Unlock all packs $4.99", Scenes.Text("AllPrice"));
        Assert.Equal("Buy this", Scenes.Text("BuyThis"));

        Buy("BuyLevel2", true);
        Assert.False(Game.Shown("PurchaseMenu"));
        Assert.True(Bought(2));
        Assert.Equal("USD", IAPManagerSyranex.Instance.GetLanguage());
        Game.Load("level2_menu");
        Assert.False(Game.Shown("PurchaseMenu"));
    }

    [Theory]
    [InlineData(false, "level2 level3 level4 all_levels", "$1.99")]
    [InlineData(true, "level2_dis level3_dis level4_dis all_levels_dis", "$0.99")]
    public void TheProfileChoosesTheSkuAndItsPrice(bool fullProfile, string expected, string price)
    {
        Start(fullProfile);
        Game.Load("level2_menu");
        Assert.EndsWith(price, Scenes.Text("ThisPrice"));
        foreach (string button in new[] { "BuyLevel2", "BuyLevel3", "BuyLevel4", "BuyAllLevels" })
            Buy(button, false);
        Assert.Equal(expected, string.Join(" ", skus));
    }

    [Fact]
    public void AnUnpaidPurchaseChangesNothing()
    {
        Start();
        Game.Load("level3_menu");
        Buy("BuyLevel3", false);
        Assert.True(Game.Shown("PurchaseMenu"));
        Assert.False(Bought(3) || IAPManagerSyranex.Instance.getPurchaseStatus(3));
    }

    [Fact]
    public void AllLevelsOpensEveryPack()
    {
        Start();
        Game.Load("level4_menu");
        Buy("BuyAllLevels", true);
        Assert.True(Bought(2) && Bought(3) && Bought(4));
        Game.Load("level3_menu");
        Assert.False(Game.Shown("PurchaseMenu"));
    }

    [Fact]
    public void APaidDiscountPurchaseIsProcessed()
    {
        Start(true);
        Game.Load("level4_menu");
        Buy("BuyLevel4", true);
        Assert.Equal("level4_dis", skus[0]);
        Assert.True(Bought(4));
        Assert.False(Game.Shown("PurchaseMenu"));
    }
}
