/*
 * Runs the purchase confirmation popup. ShopInfoSet, called from a shop entry, remembers the item
 * type and price, fills the title and effect labels, hides the shop menu, blocks pad input and
 * shows the fade and popup. BuyItem deducts the price, adds the item's amount to the matching
 * Common counter, refreshes stats and every price label, then closes the popup. Button_ClosePopUp
 * starts reverse tweens, and 0.3 s later ClosePopUpPanel hides the panel, resets the tweens and
 * clears Common.buttonTwiceDont. That flag blocks a second purchase from the same popup until the
 * close finishes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Spine;

public class ShopItemInfo : MonoBehaviour {
    public GameObject ShopBuyPopUp;
    public UILabel itemName;
    public UILabel itemEffect;
    public GameObject blackFade;
    /// <summary>
    /// itemPrice and itemType are written by ShopInfoSet and read by BuyItem, so ShopInfoSet must
    /// run first. An unrecognised type leaves both at their values from the previous call.
    /// </summary>
    int itemPrice;
    public UI_MainMenu UI;
    string itemType;

    public void ShopInfoSet(string type, int price)
    {
       
        if (type == "Key") {
            itemType = type;
            itemName.text = Localization.Get("ItemKey") + " " + Localization.Get("Purchase");
            itemEffect.text = Localization.Get("ShopItemKey") + " (+" + Common.shopBuyKey + ")";
            itemPrice = price;
        }
        if (type == "SpecialCoin") {
            itemType = type;
            itemName.text = Localization.Get("ItemMaterial") + " " + Localization.Get("Purchase");
            itemEffect.text = Localization.Get("ShopItemSpecialCoin") + " (+" + Common.shopBuySpecialCoin + ")";
            itemPrice = price;
            
        }
        if (type == "Coin")
        {
            itemType = type;
            itemName.text = Localization.Get("ItemCoin") + " " + Localization.Get("Purchase");
            // The amount shown for "Coin" and the amount BuyItem adds for it both come from
            // shopBuySpecialCoin.
            itemEffect.text = Localization.Get("ShopItemCoin") + " (+" + Common.shopBuySpecialCoin + ")";
            itemPrice = price;
        }
        if (type == "Money1")
        {
            itemType = type;
            itemName.text = Localization.Get("ItemCoin") + " " + Localization.Get("Purchase");
            itemEffect.text = Localization.Get("ShopItemCoin") + " (+" + Common.buyCoin1 + ")";
            itemPrice = price;
        }

        if (type == "Money2")
        {
            itemType = type;
            itemName.text = Localization.Get("ItemCoin") + " " + Localization.Get("Purchase");
            itemEffect.text = Localization.Get("ShopItemCoin") + " (+" + Common.buyCoin2 + ")";
            itemPrice = price;
        }
        if (type == "Money3")
        {
            itemType = type;
            itemName.text = Localization.Get("ItemCoin") + " " + Localization.Get("Purchase");
            itemEffect.text = Localization.Get("ShopItemCoin") + " (+" + Common.buyCoin3 + ")";
            itemPrice = price;
        }
       

        UI.shopPopMenu.SetActive(false);
        UI.OperatorBallonShow("Shop");
        Common.dontControlPad = true;
        UI.cameraArea.SetActive(false);
        blackFade.SetActive(true);
        ShopBuyPopUp.SetActive(true);
    }

    public void BuyItem()
    {
        // A purchase needs buttonTwiceDont to be clear and coins at least the price. For example,
        // 6000 coins is enough for a 6000-coin key. If either test fails, nothing happens and no
        // message is shown.
        if (Common.buttonTwiceDont == false && Common.ownCoin >= itemPrice)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Buy", 1.0f, null, 0f, null);
            // The price comes off before the reward is added. A Money item priced 100 therefore
            // changes the balance by its buyCoin amount minus 100.
            Common.ownCoin = Common.ownCoin - itemPrice;
            if (itemType == "Key") {
                Common.ownKey = Common.ownKey + Common.shopBuyKey;
            }
            if (itemType == "SpecialCoin") {
                Common.ownSpecialCoin = Common.ownSpecialCoin + Common.shopBuySpecialCoin;
            }
            if (itemType == "Coin") {
                Common.ownCoin = Common.ownCoin + Common.shopBuySpecialCoin;
            }

            if (itemType == "Money1") {
                Common.ownCoin = Common.ownCoin + Common.buyCoin1;
            }

            if (itemType == "Money2")
            {
                Common.ownCoin = Common.ownCoin + Common.buyCoin2;
            }

            if (itemType == "Money3")
            {
                Common.ownCoin = Common.ownCoin + Common.buyCoin3;
            }
            
            UI.CoinUpdate();
            UpgradeInstall();
            Button_ClosePopUp();
            UI.OperatorBallonOff();
            // The player is looked up by tag on each purchase to play its stat-increase animation.
            GameObject.FindWithTag("Player").GetComponent<Player_Controller>().anim.SetTrigger("IncreaseStat");

            UI.CaptionShow(Localization.Get("CapSuccessItem"));
            UI.CoinUpdate();
            Common.dontControlPad = false;
            // The purchase counter stops at itemBuyNumbersMax and is saved under "itemBuyNumbers"
            // only when it grows.
            if ((int)Common.itemBuyNumbers < (int)Common.itemBuyNumbersMax)
            {
                Common.itemBuyNumbers = Common.itemBuyNumbers + 1;
                ObscuredPrefs.SetInt("itemBuyNumbers", Common.itemBuyNumbers);
            }
            // This is set last and is cleared only in ClosePopUpPanel, 0.3 s after the
            // Button_ClosePopUp call above.
            Common.buttonTwiceDont = true;
        }
    }



    /// <summary>
    /// BroadcastMessage does not reach inactive objects, so the three menus are switched on just
    /// long enough for every PriceInfoInit under "Anchor_Right" to run, such as ShopItemSelect's.
    /// They are then switched off again. The shop menu comes back when ClosePopUpPanel runs.
    /// </summary>
    void UpgradeInstall()
    {
        UI.LoadStat();
        UI.CharacterUpgradeEffectOn();
        UI.upgradePopMenu.SetActive(true);
        UI.armorPopMenu.SetActive(true);
        UI.shopPopMenu.SetActive(true);
        GameObject.Find("Anchor_Right").BroadcastMessage("PriceInfoInit");
        UI.armorPopMenu.SetActive(false);
        UI.upgradePopMenu.SetActive(false);
        UI.shopPopMenu.SetActive(false);

    }

    public void Button_ClosePopUp()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Cancel", 1.0f, null, 0.0f, null);
        // Invoke calls the method by its name, so renaming ClosePopUpPanel silently stops the
        // panel from closing. The 0.3 s delay lets the reverse tweens play before the objects are
        // deactivated.
        Invoke("ClosePopUpPanel", 0.3f);
        UI.cameraArea.SetActive(true);
        Common.dontControlPad = false;
        blackFade.GetComponent<TweenAlpha>().PlayReverse();
        ShopBuyPopUp.GetComponent<TweenPosition>().PlayReverse();
        ShopBuyPopUp.GetComponent<TweenAlpha>().PlayReverse();
        UI.OperatorBallonOff();
    }

    /// <summary>
    /// After hiding, the tweens are set back to forward, so the popup and fade animate in again the
    /// next time ShopInfoSet activates them.
    /// </summary>
    public void ClosePopUpPanel()
    {
        blackFade.SetActive(false);
        ShopBuyPopUp.SetActive(false);
        blackFade.GetComponent<TweenAlpha>().PlayForward();
        ShopBuyPopUp.GetComponent<TweenAlpha>().PlayForward();
        ShopBuyPopUp.GetComponent<TweenPosition>().PlayForward();

        Common.buttonTwiceDont = false;
        UI.shopPopMenu.SetActive(true);
    }
}
