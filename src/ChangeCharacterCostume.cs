/*
 * Manages one costume entry in the costume menu, handling how it is chosen, previewed and bought.
 * PriceInfoInit fills the entry's name, bonus text and price from Common_CharacterDB and
 * Localization by currentCharacterID. It also highlights the entry when it matches the active
 * character, and it runs again on enable, on disable and after purchases. ChangeCostume makes this
 * entry the active character, shows the matching close, buy or can't-buy button, and previews the
 * model through ArmorCostume and CallCharacter. BuyItemSuccess deducts coins, saves ownership and
 * refreshes every entry under Anchor_Right.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
public class ChangeCharacterCostume : MonoBehaviour
{

    public int currentCharacterID;

    private PlayerCharacterSelect playerCharacterInfo;
    public UILabel itemNameLabel;
    public string itemName;
    public int priceSpecialCoin;
    /// <summary>
    /// 1 when the costume is owned, copied from the matching chIDxxx_Get value in PriceInfoInit and
    /// set directly on purchase.
    /// </summary>
    public int isGet;
    /// <summary>
    /// This code only ever hides it, and only when isGet is 1.
    /// </summary>
    public GameObject noPurchase;
    public string bonus;
    public UILabel bonusLabel;
    public UILabel priceSpecialCoinLabel;
    
	public UIToggle buttonToggle;
	public GameObject purchase_PopUp;

    public UI_MainMenu UI;

    /// <summary>
    /// The ObscuredPrefs key under which this costume's ownership is saved, set by PriceInfoInit
    /// for the current ID.
    /// </summary>
    string saveItemID;

    UIToggle toggle;

    public ChangeCharacterCostumeInfo costumeInfo;

    private Player_Controller PC;
  
    // Use this for initialization
    void Start()
    {
       

        playerCharacterInfo = GameObject.Find("PlayerPool").GetComponent<PlayerCharacterSelect>();
        PriceInfoInit();
    }

    public void PriceInfoInit()
    {
        // Toggle and key-navigation state are cleared first and then turned back on only when
        // currentCharacterID equals the active Common_CharacterDB.characterID, so only the active
        // costume's entry appears selected.
        UI.CostumeGetInfoInit();
        GetComponent<UIKeyNavigation>().startsSelected = false;
        buttonToggle.activeSprite.enabled = false;
        buttonToggle.value = false;


        if(currentCharacterID != Common_CharacterDB.characterID)
        {
            buttonToggle.activeSprite.enabled = false;
            buttonToggle.value = false;
            GetComponent<UIKeyNavigation>().startsSelected = false;
        }

        if(currentCharacterID == Common_CharacterDB.characterID)
        {
            buttonToggle.activeSprite.enabled = true;
            buttonToggle.value = true;
            GetComponent<UIKeyNavigation>().startsSelected = true;
        }

		// Each listed ID sets the name, price, owned flag, save key and bonus text. An ID with no
		// branch keeps whatever values these fields already held.
		if(currentCharacterID == 1)
		{
            itemName = Localization.Get("CostumeName1_1");
            priceSpecialCoin = Common_CharacterDB.chID001_CostumePrice;
			isGet = Common_CharacterDB.chID001_Get;
			saveItemID = "ChID001Get";

			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}

            bonus = Localization.Get("CostumeStatNone");
        }

		if(currentCharacterID == 2)
		{
            itemName = Localization.Get("CostumeName1_2");
            priceSpecialCoin = Common_CharacterDB.chID002_CostumePrice;
			isGet = Common_CharacterDB.chID002_Get;
			saveItemID = "ChID002Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}
			// Bonus text joins a localized stat name with its value, so a value of 5 gives the
			// label followed by " +5".
			bonus =  Localization.Get("UpgradeSpRecovery") + " +" + Common_CharacterDB.chID002_IncreaseSpRegenerate ;
		}

		if(currentCharacterID == 3)
		{
            itemName = Localization.Get("CostumeName1_3");
            priceSpecialCoin = Common_CharacterDB.chID003_CostumePrice;
			isGet = Common_CharacterDB.chID003_Get;
			saveItemID = "ChID003Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}

            bonus = Localization.Get("UpgradeSpeedUp") + " +" + Common_CharacterDB.chID003_IncreaseSpeed;
		}

		if(currentCharacterID == 4)
		{
            itemName = Localization.Get("CostumeName1_4");
            priceSpecialCoin = Common_CharacterDB.chID004_CostumePrice;
			isGet = Common_CharacterDB.chID004_Get;
			saveItemID = "ChID004Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}
            bonus = Localization.Get("UpgradePowerUp") + " +" + Common_CharacterDB.chID004_IncreasePower + " / " +  Localization.Get("UpgradeSpUp") + " +" + Common_CharacterDB.chID004_IncreaseSp;
        }

		if(currentCharacterID == 5)
		{
            itemName = Localization.Get("CostumeName1_5");
            priceSpecialCoin = Common_CharacterDB.chID005_CostumePrice;
			isGet = Common_CharacterDB.chID005_Get;
			saveItemID = "ChID005Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}

            bonus = Localization.Get("UpgradeHpUp") + " +" + Common_CharacterDB.chID005_IncreaseHp + " / " +  Localization.Get("UpgradeSuitUp") + " +" + Common_CharacterDB.chID005_IncreaseArmorHp;
        }

        // 개조 특화형 추가 분기

		if(currentCharacterID == 101)
		{
            itemName = Localization.Get("CostumeName2_1");
            priceSpecialCoin = Common_CharacterDB.chID101_CostumePrice;
			isGet = Common_CharacterDB.chID101_Get;
			saveItemID = "ChID101Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}

            bonus = Localization.Get("CostumeStatNone");
        }
        if (currentCharacterID == 102)
		{
            itemName = Localization.Get("CostumeName2_2");
            priceSpecialCoin = Common_CharacterDB.chID102_CostumePrice;
			isGet = Common_CharacterDB.chID102_Get;
			saveItemID = "ChID102Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}
            bonus = Localization.Get("UpgradeSpeedUp") + " +" + Common_CharacterDB.chID102_IncreaseSpeed  + " / " + Localization.Get("UpgradeEMPNone") ;
		}
		
		if(currentCharacterID == 103)
		{
            itemName = Localization.Get("CostumeName2_3");
            priceSpecialCoin = Common_CharacterDB.chID103_CostumePrice;
			isGet = Common_CharacterDB.chID103_Get;
			saveItemID = "ChID103Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}
			bonus =  Localization.Get("UpgradeHpUp") + " +" + Common_CharacterDB.chID103_IncreaseHp + " / " + Localization.Get("UpgradeSpUp") + " +" + Common_CharacterDB.chID103_IncreaseSp;
		}
		
		if(currentCharacterID == 104)
		{
            itemName = Localization.Get("CostumeName2_4");
            priceSpecialCoin = Common_CharacterDB.chID104_CostumePrice;
			isGet = Common_CharacterDB.chID104_Get;
			saveItemID = "ChID104Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}

            bonus = Localization.Get("UpgradeItemTimeIncrease") + " +" + Common_CharacterDB.chID104_IncreaseItemKeepTime;
		}
		
		if(currentCharacterID == 105)
		{
            itemName = Localization.Get("CostumeName2_5");
            priceSpecialCoin = Common_CharacterDB.chID105_CostumePrice;
			isGet = Common_CharacterDB.chID105_Get;
			saveItemID = "ChID105Get";
			
			if(isGet == 1)
			{
				noPurchase.SetActive(false);
			}
            bonus = Localization.Get("UpgradePowerUp") + " +" + Common_CharacterDB.chID105_IncreasePower  + " / " + Localization.Get("UpgradeSpRecovery") + " +" + Common_CharacterDB.chID105_IncreaseSpRegenerate;
		}

        itemNameLabel.text = itemName;

        // The price is compared with Common.ownCoin, the same balance that ChangeCostume checks
        // and BuyItemSuccess deducts from. For example, 300 coins against a price of 500 shows
        // red.
        if (Common.ownCoin < priceSpecialCoin)
        {
            priceSpecialCoinLabel.color = Color.red;
        }
        else
        {
            priceSpecialCoinLabel.color = Color.white;
        }

        // Concatenating with an empty string turns the int price into label text.
        priceSpecialCoinLabel.text = priceSpecialCoin + "";

        bonusLabel.text = bonus;

    }

    void CostumeInfoSetting()
    {
        // Hands this entry's name, bonus and price to costumeInfo for display before the buy step.
        costumeInfo.CostumeItemInfo(itemName, bonus, priceSpecialCoin);
    }


    void OnDisable()
    {
        // Running PriceInfoInit on both disable and enable keeps the entry in step with purchases
        // and character changes made while it was hidden.
        PriceInfoInit();
    }

    /// <summary>
    /// Receives the SelectCancel broadcast from ChangeCostume and clears this entry's highlight, so
    /// only the newly chosen entry stays lit.
    /// </summary>
    public void SelectCancel()
    {
        buttonToggle.activeSprite.enabled = false;
        buttonToggle.value = false;
    }

    void OnEnable()
    {
        PriceInfoInit();
    }

    void Button_Close_Set()
    {
        // Each of the four Button_*_Set methods shows exactly one of the four costume buttons on
        // UI and hides the other three.
        UI.costumeNoCloseButton.SetActive(false);
        UI.costumeCloseButton.SetActive(true);
        UI.costumeNotBuyButton.SetActive(false);
        UI.costumeBuyButton.SetActive(false);
    }

    public void Button_NoClose_Set()
    {
        UI.costumeNoCloseButton.SetActive(true);
        UI.costumeCloseButton.SetActive(false);
        UI.costumeNotBuyButton.SetActive(false);
        UI.costumeBuyButton.SetActive(false);
    }

    void Button_NoBuy_Set()
    {
        UI.costumeNoCloseButton.SetActive(false);
        UI.costumeCloseButton.SetActive(false);
        UI.costumeNotBuyButton.SetActive(true);
        UI.costumeBuyButton.SetActive(false);
    }

    void Button_Buy_Set()
    {
        UI.costumeNoCloseButton.SetActive(false);
        UI.costumeBuyButton.SetActive(true);
        // Registers this entry with costumeInfo so that the later buy action applies to this
        // costume.
        costumeInfo.ItemPanelUpdate(gameObject);
        UI.costumeCloseButton.SetActive(false);
        UI.costumeNotBuyButton.SetActive(false);
    }

    public void ChangeCostume()
    {
        // Nothing happens while Common.dontChangeArmor is set.
        if(!Common.dontChangeArmor)
        {
            // SelectCancel goes to every entry under Anchor_Right, clearing their highlights
            // before this entry is lit.
            GameObject.Find("Anchor_Right").BroadcastMessage("SelectCancel");
            buttonToggle.activeSprite.enabled = true;
            buttonToggle.value = true;
            MasterAudio.PlaySoundAndForget("UI_Select");

            UI.characterCurrentPage = UI.characterPage; // 캐릭터 현재위치 UI 설정

            // An owned costume gets only the close button. An unowned one gets the buy or
            // can't-buy button depending on the coin balance, and is previewed on the model in
            // both cases.
            if (isGet == 1)
            {
                Button_Close_Set();

                ArmorCostume();
            }
            else
            {
                // An equal balance is enough, so 500 coins can buy a 500-coin costume.
                if (Common.ownCoin >= priceSpecialCoin)
                {
                    // These ranges cover the two costume groups, IDs 1 to 100 and 101 to 200.
                    if (currentCharacterID >= 1 && currentCharacterID <= 100)
                    {
                        CostumeInfoSetting();
                        Button_Buy_Set();
                    }
                    if (currentCharacterID >= 101 && currentCharacterID <= 200)
                    {
                        CostumeInfoSetting();
                        Button_Buy_Set();
                    }
                }
                else
                {
                    Button_NoBuy_Set();
                }



                ArmorCostume();
            }

            // LoadStat runs after either path, with characterID already set to this costume.
            UI.LoadStat();
        }
    }

    void ArmorCostume()
    {
        // The active character is set first because CallCharacter chooses the costume group from
        // this value.
        Common_CharacterDB.characterID = currentCharacterID;

        // GameObject.Find finds only active objects. costumeArmorHide becomes ON when an active
        // object named Armor exists and OFF otherwise.
        if(GameObject.Find("Armor") != null)
        {
            Common.costumeArmorHide = (int)OptionMode.ON;

        }
        else
        {
            Common.costumeArmorHide = (int)OptionMode.OFF;
        }



		playerCharacterInfo = GameObject.Find ("PlayerPool").GetComponent<PlayerCharacterSelect> ();
		// Every costume model in both groups is hidden, so only the one CallCharacter enables
		// stays visible.
		for(int i = 0; i < playerCharacterInfo.battleGirlCostume.Length; i++)
		{
			playerCharacterInfo.battleGirlCostume[i].SetActive(false);
		}
        for (int i = 0; i < playerCharacterInfo.hammerGirlCostume.Length; i++)
        {
            playerCharacterInfo.hammerGirlCostume[i].SetActive(false);
        }

        CallCharacter();

        // The player is looked up again after the swap. When the armor setting is OFF, its armor
        // is hidden and handed to UI.armorHide.
        PC = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();

        if (Common.costumeArmorHide == (int)OptionMode.OFF)
        {
            PC.armor.SetActive(false);
            UI.armorHide = PC.armor;
        }
        else
        {
            PC.armor.SetActive(true);
        }

    }

    /// <summary>
    /// The group comes from Common_CharacterDB.characterID, while the index comes from
    /// currentCharacterID; ArmorCostume makes the two equal beforehand. IDs 1 to 100 index
    /// battleGirlCostume directly.
    /// </summary>
    private void CallCharacter()
    {
        int id = currentCharacterID;

        if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
        {
            playerCharacterInfo.battleGirlCostume[id].SetActive(true);
            Common_CharacterDB.characterID = id;
        }

        if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
        {
            // IDs 101 to 200 are shifted down by 100 to index hammerGirlCostume. ID 102 enables
            // hammerGirlCostume[2], and the compound assignment below restores id and stores 102
            // as the character ID, not 2.
            id -= 100;
            playerCharacterInfo.hammerGirlCostume[id].SetActive(true);
            Common_CharacterDB.characterID = id += 100;
        }
    }

    public void Button_Buy()
    {
        purchase_PopUp.SetActive(true);
    }

    /// <summary>
    /// For an owned costume, this only re-shows the model and refreshes the entry. Otherwise it
    /// charges the price, marks the costume owned, saves ownership, both balances and the character
    /// ID through ObscuredPrefs, and plays the purchase effect.
    /// </summary>
    public void BuyItemSuccess()
    {
        if (isGet == 1)       // Character Select
        {
            for (int i = 0; i < playerCharacterInfo.battleGirlCostume.Length; i++)
            {
                playerCharacterInfo.battleGirlCostume[i].SetActive(false);
            }
            for (int i = 0; i < playerCharacterInfo.hammerGirlCostume.Length; i++)
            {
                playerCharacterInfo.hammerGirlCostume[i].SetActive(false);
            }

            CallCharacter();
            PriceInfoInit();
        }
        else
        {
            // The balance was checked when ChangeCostume chose the buy button. For example, 800
            // coins minus a 500 price leaves 300, which is saved below.
            Common.ownCoin -= priceSpecialCoin;
            UI.CoinUpdate();
            
            Button_Close_Set();

            isGet = 1;
            noPurchase.SetActive(false);
            
            CallCharacter();

            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(saveItemID, 1);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Coin", Common.ownCoin);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SpecialCoin", Common.ownSpecialCoin);

            // BroadcastMessage reaches only active objects, so the three pop menus are switched on
            // just long enough for every entry inside them to rerun PriceInfoInit, then switched
            // off again.
            UI.upgradePopMenu.SetActive(true);
            UI.shopPopMenu.SetActive(true);
            UI.armorPopMenu.SetActive(true);
            GameObject.Find("Anchor_Right").BroadcastMessage("PriceInfoInit");
            UI.shopPopMenu.SetActive(false);
            UI.upgradePopMenu.SetActive(false);
            UI.armorPopMenu.SetActive(false);
            PriceInfoInit();

            UI.CharacterCostumeBuyEffectOn();

            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CharacterID", Common_CharacterDB.characterID);
            // The backup copy keeps the same character ID as the one just saved.
            Common_CharacterDB.characterIDBackUp = Common_CharacterDB.characterID;
        }

        // Both branches end by showing the success caption, updating the current page and
        // re-enabling the camera area.
        UI.CaptionShow(Localization.Get("CapSuccessArmor"));
        UI.characterCurrentPage = UI.characterPage;

        UI.cameraArea.SetActive(true);
    }

}
