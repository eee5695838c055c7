/*
 * Configures one shop entry button. PriceInfoInit sets a fixed coin price and label text from
 * itemName, and ShopItemBuySelect forwards that name and price to ShopItemInfo to open the
 * confirmation popup. PriceInfoInit runs on Start and again after every purchase through
 * ShopItemInfo's broadcast, which picks up the current Common amounts in the Money labels.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShopItemSelect : MonoBehaviour {
    public string itemName;
    public int priceCoin;
    public int priceSpecialCoin;
    public GameObject itemLock;
    public UILabel coinPriceLabel;
    public UILabel itemNameLabel;
    public ShopItemInfo shopInfo;
    public UI_MainMenu UI;

    void Start () {

        PriceInfoInit();
    }

    /// <summary>
    /// These hard-coded prices override the inspector value of priceCoin: a key costs 6000,
    /// SpecialCoin and Coin cost 5000, and Money1 to Money3 cost 100. An unrecognised itemName
    /// keeps the inspector price and label.
    /// </summary>
    public void PriceInfoInit() {

        if (itemName == "Key")
        {
            itemNameLabel.text = Localization.Get("ShopItemKey") + "";
            priceCoin = 6000;
            coinPriceLabel.text = priceCoin + "";

        }
        if (itemName == "SpecialCoin")
        {
            itemNameLabel.text = Localization.Get("ShopItemSpecialCoin") + "";
            priceCoin = 5000;
            coinPriceLabel.text = priceCoin + "";
        }
        if (itemName == "Coin")
        {
            itemNameLabel.text = Localization.Get("ShopItemCoin") + "";
            priceCoin = 5000;
            coinPriceLabel.text = priceCoin + "";
        }

        if (itemName == "Money1") {
            itemNameLabel.text = "+" + Common.buyCoin1 + " " + Localization.Get("ItemCoin");
            priceCoin = 100;
            coinPriceLabel.text = priceCoin + "";

        }

        if (itemName == "Money2") {
            itemNameLabel.text = "+" + Common.buyCoin2 + " " + Localization.Get("ItemCoin");
            priceCoin = 100;
            coinPriceLabel.text = priceCoin + "";
        }
        if (itemName == "Money3")
        {
            itemNameLabel.text = "+" + Common.buyCoin3 + " " + Localization.Get("ItemCoin");
            priceCoin = 100;
            coinPriceLabel.text = priceCoin + "";
        }
        // The lock is hidden and the price shown in white whatever the player's balance.
        itemLock.SetActive(false);
        coinPriceLabel.color = Color.white;
    }

    public void ShopItemBuySelect() {

        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Page", 1.0f, null, 0.0f, null);
        shopInfo.ShopInfoSet(itemName, priceCoin);

    }
    
}
