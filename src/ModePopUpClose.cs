/*
 * Closes a menu popup. The button handler plays the opening tweens in reverse and applies the
 * inspector flags. After 0.3 seconds, ClosePanel hides the panel, sets the tweens forward again
 * and restores the menu or sub-popup state. While Common.buttonTwice is set, the whole close is
 * skipped.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;
 
public class ModePopUpClose : MonoBehaviour {
	public GameObject ResetTweenAni;
	public UI_MainMenu UI;
	public GameObject BlackFade;
	
	public bool saveCostume;
	public bool closeBlackFade;
	public bool fanArtClose;
	public bool secretDocumentClose;
	public bool costumeLock;
	
	public void ModePopUpCloseButton(){

		Debug.Log("ModePopUpClose  ModePopUpCloseButton");

		if(!Common.buttonTwice){
			ResetTweenAni.GetComponent<TweenPosition>().PlayReverse();
			ResetTweenAni.GetComponent<TweenAlpha>().PlayReverse();
			
			if(closeBlackFade)
			{
				BlackFade.GetComponent<TweenAlpha>().PlayReverse();
				UI.cameraArea.SetActive(true);
			}
			
			if(saveCostume)
			{						
				Common.dontChangeArmor = true;
				ObscuredPrefs.SetInt("CharacterID",Common_CharacterDB.characterID);
				MasterAudio.PlaySoundAndForget("UI_Buy");
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Cancel");
			}
			
			if(costumeLock)
			{
				Common.dontChangeArmor = true;
			}
			
			//커스튬 백업
			Common_CharacterDB.characterIDBackUp = Common_CharacterDB.characterID;
			Common.GameUpgradeMenuFirstCheck = 0;
			UI.firstCheck.FirstUpgradeMenuCheck();
			// The delay lets the reversed tweens play before the panel is hidden.
			Invoke("ClosePanel", 0.3f);
			
		}	
	}
	
	public void ClosePanel(){
		ResetTweenAni.SetActive(false);
		
		// Clears the flag set by a costume save or costume lock, so it is true only during the
		// 0.3-second close.
		Common.dontChangeArmor = false;
		
		ResetTweenAni.GetComponent<TweenPosition>().PlayForward();
		ResetTweenAni.GetComponent<TweenAlpha>().PlayForward();
		
		// Only a popup without the black fade re-enables the main menu button here.
		if(closeBlackFade)
		{
			BlackFade.SetActive(false);
			BlackFade.GetComponent<TweenAlpha>().PlayForward();
		}
		else
		{
			UI.alreadyPopMenu = false;
			UI.menuButton.SetActive(true);
		}
		
		if(fanArtClose)
		{
			UI.fanartPopMenu.SetActive(true);
			Common.dontControlPad = false;
		}
		
		if(secretDocumentClose)
		{
			UI.secretDocumentPopMenu.SetActive(true);
			Common.dontControlPad = false;
		}
	}
}
