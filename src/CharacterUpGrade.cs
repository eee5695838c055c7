/*
 * Shows one upgrade entry, a stat or a skill chosen by upgradeTypeName, with its grade and coin
 * price, and opens the confirmation pop-up on tap. PriceInfoInit reads the current value and grade
 * from Common_CharacterDB. For the four stats it picks player 1 or player 2 fields by characterID.
 * It also works out the prefs keys, the price, the label colours and the max-grade state.
 * PopUpUpgrade hands these to CharacterUpGradePopInfo together with this GameObject. After a
 * purchase, the pop-up sets upgradeTypeName again and calls PriceInfoInit so the entry shows the
 * new grade and price.
 */
using UnityEngine;

public class CharacterUpGrade : MonoBehaviour 
{
	/// <summary>
	/// Must equal one of the eight strings tested in PriceInfoInit and PopUpUpgrade; any other
	/// value leaves the fields at their defaults or earlier values and sets no first-check index.
	/// </summary>
	public string upgradeTypeName;
	
	public UILabel upgradeName;
	public UILabel upgradeGrade;
	public UILabel upgradeCoinPrice;
	public UILabel upgradeSpecialCoinPrice;
	
	public GameObject pricePanel;
	public GameObject priceMaxPanel;
	
	/// <summary>
	/// Shown grade times the unit price, recalculated on every PriceInfoInit and passed to the
	/// pop-up as the amount to charge.
	/// </summary>
	public int coinPrice;
	
	//단계
	private int upgradeGradeStat;
	
	//증가스탯
	private int increaseStat;
	
	//총 스탯
	private int upgradeStat;

	//최대 스탯
	private int upgradeMaxStat;

	//강화 후 수치
	private int upgradeIncreaseStat;
	private string upgradeIncreaseType;
	
	/// <summary>
	/// Prefs keys under which the pop-up saves the new value and the next grade when this entry is
	/// bought.
	/// </summary>
	private string prefsUpgradeName;
	private string prefsUpgradeGrade;
	
	public GameObject noCoinUpgrade;
	public GameObject maxUpgrade;
	
	public UILabel PopUp_UpgradeName;
	public UILabel PopUp_UpgradeEffect;

	public CharacterUpGradePopInfo upgradePopInfo;
	public UI_MainMenu UI;
	
	/// <summary>
	/// True once the shown grade reaches Common_CharacterDB.upgradeMaxGrade; PopUpUpgrade then
	/// shows a caption instead of the pop-up.
	/// </summary>
	private bool maxUpgradeCheck;

	void Start () {
	
		// Fills the entry once at start; later refreshes come from the pop-up after a purchase,
		// either directly or through the broadcast to Anchor_Right.
		PriceInfoInit();
	}
	
//	-------------------------------------------------------------------
	public void PriceInfoInit()
	{
		//Hp---------
		if(upgradeTypeName == "hp")
	    {
			// Characters 1 to 100 read player 1 fields and 101 to 200 read player 2 fields; an ID
			// outside both ranges sets neither, so the value, grade and prefs keys keep whatever
			// they last held.
			if(Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				upgradeStat = (int)Common_CharacterDB.player1_Hp;
				// One is added to the stored grade, so a stored grade of 2 is shown, priced and
				// compared against the maximum as grade 3.
				upgradeGradeStat = (int)Common_CharacterDB.player1_HpGrade + 1;
				prefsUpgradeName = "Player1_UpgradeHp";
				prefsUpgradeGrade = "Player1_UpgradeHpGrade";
			}
			
			
			if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				upgradeStat = (int)Common_CharacterDB.player2_Hp;
				upgradeGradeStat = (int)Common_CharacterDB.player2_HpGrade + 1;
				prefsUpgradeName = "Player2_UpgradeHp";
				prefsUpgradeGrade = "Player2_UpgradeHpGrade";
			}
			
			increaseStat = (int)Common_CharacterDB.PlayerUpgradeIncreaseHp;
			upgradeName.text = Localization.Get("StatusHp");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeHpUp");
			// The price grows linearly with the shown grade: grade 3 with an upgradeStatPrice of
			// 100 costs 300 coins.
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeStatPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//Sp---------
		if(upgradeTypeName == "sp")
	    {
			if(Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				upgradeStat = (int)Common_CharacterDB.player1_Sp;
				upgradeGradeStat = (int)Common_CharacterDB.player1_SpGrade + 1;
				prefsUpgradeName = "Player1_UpgradeSp";
				prefsUpgradeGrade = "Player1_UpgradeSpGrade";
			}
			
			
			if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				upgradeStat = (int)Common_CharacterDB.player2_Sp;
				upgradeGradeStat = (int)Common_CharacterDB.player2_SpGrade + 1;
				prefsUpgradeName = "Player2_UpgradeSp";
				prefsUpgradeGrade = "Player2_UpgradeSpGrade";
			}
			
			increaseStat = (int)Common_CharacterDB.PlayerUpgradeIncreaseSp;
			upgradeName.text = Localization.Get("StatusSp");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeSpUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeStatPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//Armor---------
		if(upgradeTypeName == "armor")
	    {
			if(Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				upgradeStat = (int)Common_CharacterDB.player1_ArmorHp;
				upgradeGradeStat = (int)Common_CharacterDB.player1_ArmorHpGrade + 1;
				prefsUpgradeName = "Player1_UpgradeArmorHp";
				prefsUpgradeGrade = "Player1_UpgradeArmorHpGrade";
			}
			
			
			if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				upgradeStat = (int)Common_CharacterDB.player2_ArmorHp;
				upgradeGradeStat = (int)Common_CharacterDB.player2_ArmorHpGrade + 1;
				prefsUpgradeName = "Player2_UpgradeArmorHp";
				prefsUpgradeGrade = "Player2_UpgradeArmorHpGrade";
			}
			
			increaseStat = (int)Common_CharacterDB.PlayerUpgradeIncreaseArmorHp;
			upgradeName.text = Localization.Get("UpgradeSuit");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeSuitUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeStatPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//Power---------
		if(upgradeTypeName == "power")
	    {
			if(Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				upgradeStat = (int)Common_CharacterDB.player1_Power;
				upgradeGradeStat = (int)Common_CharacterDB.player1_PowerGrade + 1;
				prefsUpgradeName = "Player1_UpgradePower";
				prefsUpgradeGrade = "Player1_UpgradePowerGrade";
			}
			
			
			if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				upgradeStat = (int)Common_CharacterDB.player2_Power;
				upgradeGradeStat = (int)Common_CharacterDB.player2_PowerGrade + 1;
				prefsUpgradeName = "Player2_UpgradePower";
				prefsUpgradeGrade = "Player2_UpgradePowerGrade";
			}
			
			increaseStat = (int)Common_CharacterDB.PlayerUpgradeIncreasePower;
			
			// The power label depends on the character: one name for IDs 1 to 100 and another for
			// 101 to 200. The language check below overrides both for Option_Language values 3 and
			// 4.
			if(Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
			   upgradeName.text = Localization.Get("UpgradeSpanner");
			}
			
			if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
			   upgradeName.text = Localization.Get("UpgradeHammer");
			}
			
			if(Common.Option_Language == (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)3 || Common.Option_Language == (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)4)
			{
				upgradeName.text = Localization.Get("StatusPower");
			}
			
			
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradePowerUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeStatPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//GiantSpanner---------
		if(upgradeTypeName == "GiantSpanner")
	    {
				// Skill entries use fixed prefs keys and no characterID check. GiantSpanner and
				// Mine read player 1 fields, while CallRemoteBot and Shield read player 2 fields.
				upgradeStat = (int)Common_CharacterDB.player1_SkillGiantSpannerPower;
				upgradeGradeStat = (int)Common_CharacterDB.player1_SkillGiantSpannerPowerGrade + 1;
				prefsUpgradeName = "Skill_GiantSpanner";
				prefsUpgradeGrade = "Skill_GiantSpannerGrade";

			increaseStat = (int)Common_CharacterDB.player1_SkillGiantSpannerIncreasePower;
			upgradeName.text = Localization.Get("UpgradeGiantSpanner");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeGiantSpannerUp");
			// Skills are priced per grade with upgradeSkillPrice instead of the upgradeStatPrice
			// used by the four stats.
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeSkillPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//Mine---------
		if(upgradeTypeName == "Mine")
	    {
				upgradeStat = (int)Common_CharacterDB.player1_SkillMinePower;
				upgradeGradeStat = (int)Common_CharacterDB.player1_SkillMinePowerGrade + 1;
				prefsUpgradeName = "Skill_Mine";
				prefsUpgradeGrade = "Skill_MineGrade";
			
			increaseStat = (int)Common_CharacterDB.player1_SkillMineIncreasePower;
			upgradeName.text = Localization.Get("UpgradeMine");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeMineUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeSkillPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//RemoteBot---------
		if(upgradeTypeName == "CallRemoteBot")
	    {
				upgradeStat = (int)Common_CharacterDB.player2_SkillCallRemoteBotStat;
				upgradeGradeStat = (int)Common_CharacterDB.player2_SkillCallRemoteBotStatGrade + 1;
				prefsUpgradeName = "Skill_CallRemoteBot";
				prefsUpgradeGrade = "Skill_CallRemoteBotGrade";
			
			increaseStat = (int)Common_CharacterDB.player2_SkillCallRemoteBotIncreaseStat;
			upgradeName.text = Localization.Get("UpgradeRemoteBot");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeRemoteBotUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeSkillPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		//Shield---------
		if(upgradeTypeName == "Shield")
	    {
				// For Shield, the base value is the shield keep time, and the pop-up halves the
				// times it displays for this entry.
				upgradeStat = (int)Common_CharacterDB.player2SkillShieldKeepTime;
				upgradeGradeStat = (int)Common_CharacterDB.player2_SkillShieldGrade + 1;
				prefsUpgradeName = "Skill_Shield";
				prefsUpgradeGrade = "Skill_ShieldGrade";
			
			increaseStat = (int)Common_CharacterDB.player2_SkillShieldIncreaseStat;
			upgradeName.text = Localization.Get("UpgradeShield");
		    upgradeGrade.text = upgradeGradeStat + "";
			upgradeIncreaseType = Localization.Get("UpgradeShieldUp");
			coinPrice = (upgradeGradeStat * (int)Common_CharacterDB.upgradeSkillPrice );
			upgradeCoinPrice.text = coinPrice + "";
		}
		
		// Owning exactly the price is enough: the no-coin marker and the red price appear only
		// when coinPrice exceeds Common.ownCoin.
		if(coinPrice > Common.ownCoin)
		{
			noCoinUpgrade.SetActive(true);
		}
		else
		{
			noCoinUpgrade.SetActive(false);
		}
		
		//가격 체크
		if(coinPrice > Common.ownCoin)
		{
			upgradeCoinPrice.color = Color.red;
		}
		else
		{
			upgradeCoinPrice.color = Color.white;
		}
		
		//Max 강화 체크
		if(upgradeGradeStat >= Common_CharacterDB.upgradeMaxGrade)
		{
			// At or past upgradeMaxGrade, the price panel is swapped for the max panel and the
			// grade turns red; otherwise every piece is reset, so an entry refreshed after a
			// change shows the right state.
			maxUpgradeCheck = true;
			maxUpgrade.SetActive(true);
			priceMaxPanel.SetActive(true);
			pricePanel.SetActive(false);
			upgradeGrade.color = Color.red;
		}
		else
		{
		    maxUpgradeCheck = false;
			maxUpgrade.SetActive(false);
			priceMaxPanel.SetActive(false);
			pricePanel.SetActive(true);
			upgradeGrade.color = Color.white;
		}

		// The value after one more upgrade, for example 50 + 5 = 55; on purchase the pop-up saves
		// this under prefsUpgradeName as the new value.
		upgradeIncreaseStat = upgradeStat + increaseStat;
	}
	
//	-------------------------------------------------------------------
	
	public void PopUpUpgrade()
	{
		// The pop-up opens only below the maximum grade and with enough coins; otherwise a caption
		// explains why.
		DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Page");
		
		if(!maxUpgradeCheck)
		{
			if(coinPrice <= Common.ownCoin)
			{
				upgradePopInfo.PopUpPanelOn(upgradeName.text, upgradeStat, increaseStat, upgradeGradeStat, upgradeIncreaseType, upgradeIncreaseStat, prefsUpgradeName, prefsUpgradeGrade, coinPrice);
			    // Gives the pop-up this GameObject and type name so it can refresh this same entry
			    // after a purchase.
			    upgradePopInfo.UpgradePanelUpdate(gameObject , upgradeTypeName);
			}
			else
			{
				UI.CaptionShow (Localization.Get("CapNeedCoin"));
			}
		}
		else
		{
			UI.CaptionShow(Localization.Get("NoMoreUpgrade"));
		}

		//게임 시작 확인
		if( upgradeTypeName == "hp" )
		{
			Common.GameUpgradeMenuFirstCheck = 0;
		}
		
		if( upgradeTypeName == "sp" )
		{
			Common.GameUpgradeMenuFirstCheck = 1;
		}
		
		if( upgradeTypeName == "armor" )
		{
			Common.GameUpgradeMenuFirstCheck = 2;
		}
		
		if( upgradeTypeName == "power" )
		{
			Common.GameUpgradeMenuFirstCheck = 3;
		}
		
		if( upgradeTypeName == "GiantSpanner" )
		{
			Common.GameUpgradeMenuFirstCheck = 4;
		}
		
		if( upgradeTypeName == "Mine" )
		{
			Common.GameUpgradeMenuFirstCheck = 5;
		}
		
		if( upgradeTypeName == "CallRemoteBot" )
		{
			Common.GameUpgradeMenuFirstCheck = 6;
		}
		
		if( upgradeTypeName == "Shield" )
		{
			Common.GameUpgradeMenuFirstCheck = 7;
		}
		
		// Runs on every tap, whether or not the pop-up opened, after
		// Common.GameUpgradeMenuFirstCheck was set to this entry's index: 0 for hp through 7 for
		// Shield.
		UI.firstCheck.FirstUpgradeMenuCheck();
	}
}
