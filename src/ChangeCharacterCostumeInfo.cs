/*
 * Drives the costume purchase pop-up. It fills the name and effect labels, and ItemPanelUpdate
 * records which costume panel was chosen. On buy, it calls that panel's BuyItemSuccess and then
 * closes. Opening and closing toggle the pop-up, the black fade, the camera area and the armor
 * menu, and Common.dontControlPad is set while the pop-up is up. Cleanup runs 0.3 seconds late
 * through Invoke, and Common.buttonTwiceDont blocks a second buy until ClosePanel clears it.
 */
using UnityEngine;

public class ChangeCharacterCostumeInfo : MonoBehaviour 
{
	public GameObject Costume_PopUp;
	public UILabel costumeNameLabel;
	public UILabel costumeEffectLabel;
	
	public int itemSpecialPrice;
	
	public GameObject button_Buy;
	public GameObject button_Close;
	
	public GameObject blackFade;
	
	public UI_MainMenu UI;
	
	public GameObject itemPanel;
	public ChangeCharacterCostume itemInfo;
	
	void Start () {
	
	}
	
	public void CostumeItemInfo(string itemName, string itemBonus, int itemSpecialCoin)
	{
		costumeNameLabel.text = itemName;
		costumeEffectLabel.text = itemBonus;
		itemSpecialPrice = itemSpecialCoin;
	
	}
	
	public void NoMoney()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Page");
		UI.CaptionShow(Localization.Get("CapNeedMaterial"));
	}
	
//	-----------------------------------------------------------------
	public void Button_CostumePopUpMenu()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Select");
		// A delayed close still pending from an earlier buy or cancel is cancelled and run at
		// once, so it cannot hide this pop-up right after it opens; ClosePanel also re-shows the
		// armor menu, which is why the armor menu is hidden again just after.
		CancelInvoke ("ClosePanel");
		ClosePanel ();
		UI.armorPopMenu.SetActive(false);
	    Costume_PopUp.SetActive(true);
		blackFade.SetActive(true);
		UI.cameraArea.SetActive(false);
		
		Common.dontControlPad = true;
		
		UI.OperatorBallonShow("Costume");
	}
	
//	-----------------------------------------------------------------
	public void ItemPanelUpdate(GameObject currentItem)
	{
		itemPanel = currentItem;
		// Button_Buy calls into this component, so this must run before a buy can succeed.
		itemInfo = itemPanel.GetComponent<ChangeCharacterCostume>();
	}
	
	public void Button_Buy()
	{
		if(!Common.buttonTwiceDont)
		{
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Buy");
		itemInfo.BuyItemSuccess();
		Invoke ("ClosePanel", 0.3f);

		blackFade.GetComponent<TweenAlpha>().PlayReverse();
		UI.OperatorBallonOff();
		Costume_PopUp.SetActive(false);
		UI.cameraArea.SetActive(true);
		Common.dontControlPad = false;
		
		// The purchase count stops at costumeBuyNumbersMax and is written to prefs only when it
		// actually grows.
		if(Common.costumeBuyNumbers < Common.costumeBuyNumbersMax)
		{
			Common.costumeBuyNumbers++;
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("costumeBuyNumbers" , Common.costumeBuyNumbers);
		}
		
		Common.buttonTwiceDont = true;
		}
	}
	
	public void Button_Close()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("UI_Cancel");
		Invoke ("ClosePanel", 0.3f);
		
		UI.cameraArea.SetActive(true);
		
		blackFade.GetComponent<TweenAlpha>().PlayReverse();
		Costume_PopUp.GetComponent<TweenPosition>().PlayReverse();
		Costume_PopUp.GetComponent<TweenAlpha>().PlayReverse();
		UI.OperatorBallonOff();
		
		Common.dontControlPad = false;
	}
	
	public void ClosePanel()
	{
		blackFade.SetActive(false);
		Costume_PopUp.SetActive(false);

		blackFade.GetComponent<TweenAlpha>().PlayForward();
		Costume_PopUp.GetComponent<TweenAlpha>().PlayForward();
		Costume_PopUp.GetComponent<TweenPosition>().PlayForward();
		// Cleared here, 0.3 seconds after a buy, so taps on the buy button during the closing
		// animation are ignored.
		Common.buttonTwiceDont = false;
		UI.armorPopMenu.SetActive(true);
	}
}
