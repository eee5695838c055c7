/*
 * Runs the upgrade confirmation pop-up. PopUpPanelOn copies the values worked out by a
 * CharacterUpGrade entry, builds the current-to-next level text and shows the pop-up, while
 * UpgradePanelUpdate records which entry opened it. On confirm, Button_UpgradeCoinUseSuccess takes
 * the coins and saves the new value, grade and coin total to ObscuredPrefs. It then reloads stats,
 * refreshes the price entries and closes. Closing plays reverse tweens and runs ClosePopUpPanel
 * 0.3 seconds later, which also clears Common.buttonTwiceDont so a later purchase can go through.
 */
using UnityEngine;

public class CharacterUpGradePopInfo : MonoBehaviour 
{
	public GameObject upgrade_PopUp;
	
	public GameObject blackFade;
	
	public UILabel PopUp_UpgradeName;
	public UILabel PopUp_UpgradeType;
	public UILabel PopUp_UpgradeEffect;

	public string popUp_UpgradeName;
	public int popUp_UpgradeStat;
	public int popUp_IncreaseStat;
	public int popUp_UpgradeGrade;
	public int popUp_UpgradeGradeNext;
	
	public string popUp_UpgradeIncreaseType;
	public int popUp_UpgradeIncreaseStat;
	
	public string popUp_PrefsUpgradeName;
	public string popUp_PrefsUpgradeGrade;
	
	public int popUp_CoinPrice;

	private UI_MainMenu UI;

	private string saveUpgradeID;

	void Start () {
	
	    // Set in Start, so every other method here needs Start to have run and an active
	    // GameManager object carrying UI_MainMenu.
	    UI = GameObject.Find("GameManager").GetComponent<UI_MainMenu>();
	}
	
//	-------------------------------------------------------------------
	public void PopUpPanelOn(string upgradeName, int upgradeStat, int increaseStat, int upgradeGrade, string upgradeIncreaseType, int upgradeIncreaseStat, string prefsUpgradeName, string prefsUpgradeGrade, int coinPrice)
	{
		//보조 패널 숨기기
		ClosePopUpPanel();

	    // ClosePopUpPanel re-shows upgradePopMenu as part of its reset, so it is hidden again
	    // straight after.
	    UI.upgradePopMenu.SetActive(false);
		
		//강화 이름
		popUp_UpgradeName = upgradeName;
		
	    //현재 강화 목표 수치
	 	popUp_UpgradeStat = upgradeStat;
		
		//증가 수치
		popUp_IncreaseStat = increaseStat;
		
		//강화 단계
		popUp_UpgradeGrade = upgradeGrade;
		
		//강화 단계 다음 단계
		popUp_UpgradeGradeNext = upgradeGrade + 1;
		
		//강화 후시의 타입
		popUp_UpgradeIncreaseType = upgradeIncreaseType;
		
		//강화 후시의 타입 수치
		popUp_UpgradeIncreaseStat = upgradeIncreaseStat;
		
		//강화 작업 스탯
		popUp_PrefsUpgradeName = prefsUpgradeName;
		popUp_PrefsUpgradeGrade = prefsUpgradeGrade;
		
		//강화 가격
		popUp_CoinPrice = coinPrice;
		
//-----------------------------------------------------------------		
		//문장 입력
		//강화 이름
		PopUp_UpgradeName.text = popUp_UpgradeName + " " + Localization.Get("MenuUpgrade");
		
		
		//강화 효과 문장
		//우호 플레이어 실드 일때 (절반 증가)
		if(prefsUpgradeName == "Skill_Shield")
		{
		    upgradeIncreaseStat = popUp_UpgradeStat + increaseStat;
			
			// Level n shows base + (n - 1) × step, halved for Shield: base 10, step 2 and grade 3
			// give 14, shown as 7, and the next level gives 16, shown as 8.
			float currentShieldTime = (popUp_UpgradeStat + ((popUp_UpgradeGrade-1) * (popUp_IncreaseStat))) * 0.5f;
			float nextIncreaseShieldTime = (popUp_UpgradeStat + (popUp_UpgradeGrade * popUp_IncreaseStat)) * 0.5f;
			
			PopUp_UpgradeEffect.text = popUp_UpgradeGrade + " "  
										+ "LEVEL" + " " +
										"("+ currentShieldTime + 
										")" + " " + 
										">" + " " +
										popUp_UpgradeGradeNext + 
										"" + 
										" LEVEL " + 
										"(" + 
										nextIncreaseShieldTime  + ")";
		}
		else
		{
			// Same formula without halving: base 10, step 2 and grade 3 read "3 LEVEL (14) > 4
			// LEVEL (16)".
			PopUp_UpgradeEffect.text = popUp_UpgradeGrade + " "  
										+ "LEVEL" + " " +
										"("+ 
										(popUp_UpgradeStat + ((popUp_UpgradeGrade-1) * (popUp_IncreaseStat))) + 
										")" + " " + 
										">" + " " +
										popUp_UpgradeGradeNext + 
										"" + 
										" LEVEL " + 
										"(" + 
										(popUp_UpgradeStat + (popUp_UpgradeGrade * popUp_IncreaseStat)) + ")";
		}
		
//		강화 타입
		PopUp_UpgradeType.text = popUp_UpgradeIncreaseType + "";

//-----------------------------------------------------------------
		
	    //블랙 페이드
	    CancelInvoke("ClosePopUpPanel");
        // A close still pending from a recent cancel or purchase is cancelled first, so it cannot
        // hide this pop-up 0.3 seconds after it appears.
        upgrade_PopUp.SetActive(true);
        blackFade.SetActive(true);
		UI.cameraArea.SetActive(false);
		Common.dontControlPad = true;
		
		UI.OperatorBallonShow("Upgrade");
	}
	
	public void Button_ClosePopUp()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Cancel");
		Invoke ("ClosePopUpPanel", 0.3f);
		
		UI.cameraArea.SetActive(true);
		Common.dontControlPad = false;
		
		blackFade.GetComponent<TweenAlpha>().PlayReverse();
		upgrade_PopUp.GetComponent<TweenPosition>().PlayReverse();
		upgrade_PopUp.GetComponent<TweenAlpha>().PlayReverse();
		UI.OperatorBallonOff();
	}
	
	public void ClosePopUpPanel()
	{
		blackFade.SetActive(false);
		upgrade_PopUp.SetActive(false);
		
		blackFade.GetComponent<TweenAlpha>().PlayForward();
		upgrade_PopUp.GetComponent<TweenAlpha>().PlayForward();
		upgrade_PopUp.GetComponent<TweenPosition>().PlayForward();
		Common.buttonTwiceDont = false;
		UI.upgradePopMenu.SetActive(true);
	}
	
//	---------------------------------------
	
	public void Button_UpgradeCoinUseSuccess()
	{
		// The flag set at the end blocks repeat confirms until ClosePopUpPanel clears it 0.3
		// seconds later.
		if(!Common.buttonTwiceDont)
		{
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Buy");

			Common.ownCoin -= popUp_CoinPrice;
			UI.CoinUpdate();
			
			Common.dontControlPad = false;
			
			// The value is stored as a float and the grade as the next grade, under the keys from
			// the entry, before UpgradeInstall calls UI.LoadStat.
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat(popUp_PrefsUpgradeName , popUp_UpgradeIncreaseStat);
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(popUp_PrefsUpgradeGrade , popUp_UpgradeGradeNext);
			
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Coin" , Common.ownCoin);
			
			UpgradeInstall();
			Button_ClosePopUp();
			
			UI.OperatorBallonOff();
			
			// Needs a GameObject tagged Player that carries a Player_Controller.
			GameObject.FindWithTag("Player").GetComponent<Player_Controller>().anim.SetTrigger("IncreaseStat");
			
			UI.CaptionShow (Localization.Get("CapSuccessUpgrade"));
			
			// The success count stops at upgradeSuccessNumbersMax and is saved only when it grows.
			if(Common.upgradeSuccessNumbers < Common.upgradeSuccessNumbersMax)
			{
				Common.upgradeSuccessNumbers++;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("upgradeSuccessNumbers" , Common.upgradeSuccessNumbers);
			}
			
			Common.buttonTwiceDont = true;
		}
	}
	
	private GameObject upGradePanel;   
	private CharacterUpGrade upGradePanelInfo;
	private string popUp_upgradeReloadName;
	
	/// <summary>
	/// Must run before a purchase, because UpgradeInstall refreshes the entry and type name stored
	/// here.
	/// </summary>
	public void UpgradePanelUpdate(GameObject currentUpgrade , string upgradeReloadName)
	{
        upGradePanel = currentUpgrade;   
		upGradePanelInfo = upGradePanel.GetComponent<CharacterUpGrade>(); 
		popUp_upgradeReloadName = upgradeReloadName;
	}
	
	private void UpgradeInstall()
	{
	    UI.LoadStat();
		// Sets the type name back on the entry before recomputing its grade, price and value.
		upGradePanelInfo.upgradeTypeName = popUp_upgradeReloadName;
		upGradePanelInfo.PriceInfoInit();

		UI.CharacterUpgradeEffectOn();

		// BroadcastMessage reaches only active objects, so the three menus are switched on just
		// long enough for each PriceInfoInit under Anchor_Right to run, then switched off again.
		UI.armorPopMenu.SetActive(true);
		UI.shopPopMenu.SetActive(true);	
		UI.upgradePopMenu.SetActive(true);
		GameObject.Find("Anchor_Right").BroadcastMessage("PriceInfoInit");
		UI.shopPopMenu.SetActive(false);
		UI.armorPopMenu.SetActive(false);
		UI.upgradePopMenu.SetActive(false);	
	}
}
