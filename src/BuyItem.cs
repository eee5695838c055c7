/*
 * Drives the costume purchase popup in the main menu. Purchase copies the active character's
 * costume name and prices from Common_CharacterDB into the popup, resets it through ClosePanel,
 * and then shows it with the black fade and the operator balloon. ItemPanelUpdate must store the
 * chosen costume's ChangeCharacterCostume before Button_Buy runs, because the purchase itself is
 * delegated to that component. Button_Buy and Button_Close start the closing visuals and schedule
 * ClosePanel 0.4 seconds later. ClosePanel deactivates the objects and replays the tweens forward,
 * so the next opening starts from the shown state.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour {

	public GameObject Costume_PopUp;

    public UILabel costumeNameLabel;
    public UILabel costumeEffectLabel;

	public int itemPrice;
	public int itemSpecialPrice;

	public GameObject button_Character1_Buy;
	public GameObject button_Character2_Buy;
	public GameObject button_Close;

	public GameObject blackFade;

	public UI_MainMenu UI;

	public GameObject itemPanel;

	public ChangeCharacterCostume itemInfo;

	void Start () {
	
	}

	public void Purchase()
	{
		
		// Each listed characterID overwrites the label and both prices. For an ID with no branch,
		// the values left by the previous call stay in place.
		if(Common_CharacterDB.characterID == 1)
		{
			costumeNameLabel.text = Common_CharacterDB.chID001_CostumeName;
			itemPrice = Common_CharacterDB.chID001_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID001_CostumeSpecialPrice;
        }


		if(Common_CharacterDB.characterID == 2)
		{
			costumeNameLabel.text = Common_CharacterDB.chID002_CostumeName;
			itemPrice = Common_CharacterDB.chID002_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID002_CostumeSpecialPrice;
        }


		if(Common_CharacterDB.characterID == 3)
		{
			costumeNameLabel.text = Common_CharacterDB.chID003_CostumeName;
			itemPrice = Common_CharacterDB.chID003_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID003_CostumeSpecialPrice;
        }

		if(Common_CharacterDB.characterID == 4)
		{
			costumeNameLabel.text = Common_CharacterDB.chID004_CostumeName;
			itemPrice = Common_CharacterDB.chID004_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID004_CostumeSpecialPrice;
        }

		if(Common_CharacterDB.characterID == 5)
		{
			costumeNameLabel.text = Common_CharacterDB.chID005_CostumeName;
			itemPrice = Common_CharacterDB.chID005_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID005_CostumeSpecialPrice;
        }

		if(Common_CharacterDB.characterID == 6)
		{
			costumeNameLabel.text = Common_CharacterDB.chID006_CostumeName;
			itemPrice = Common_CharacterDB.chID006_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID006_CostumeSpecialPrice;
        }

		if(Common_CharacterDB.characterID == 7)
		{
			costumeNameLabel.text = Common_CharacterDB.chID007_CostumeName;
			itemPrice = Common_CharacterDB.chID007_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID007_CostumeSpecialPrice;
        }


		if(Common_CharacterDB.characterID == 101)
		{
			costumeNameLabel.text = Common_CharacterDB.chID101_CostumeName;
			itemPrice = Common_CharacterDB.chID101_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID002_CostumeSpecialPrice;
        }

		if(Common_CharacterDB.characterID == 102)
		{
			costumeNameLabel.text = Common_CharacterDB.chID102_CostumeName;
			itemPrice = Common_CharacterDB.chID102_CostumePrice;
			itemSpecialPrice = Common_CharacterDB.chID102_CostumeSpecialPrice;
        }

        if (itemPrice > Common.ownSpecialCoin)
        {
        }


        if (itemPrice <= Common.ownSpecialCoin)
        {
        }


        // A ClosePanel still pending from an earlier close is cancelled first, so it cannot hide
        // the popup that is about to open. ClosePanel then runs at once to reset the objects and
        // tweens before they are shown.
        CancelInvoke("ClosePanel");
		ClosePanel();

		Costume_PopUp.SetActive(true);
		blackFade.SetActive(true);
		UI.cameraArea.SetActive(false);

		UI.OperatorBallonShow ("Costume");
	}
	
	void Character1_BuyButtonType()
	{
		button_Character1_Buy.SetActive(true);
		button_Character2_Buy.SetActive(false);
	}

	void Character2_BuyButtonType()
	{
		button_Character1_Buy.SetActive(false);
		button_Character2_Buy.SetActive(true);
	}

	/// <summary>
	/// Called with the costume panel the player picked; Button_Buy later relies on the
	/// ChangeCharacterCostume found here.
	/// </summary>
	public void ItemPanelUpdate(GameObject currentItem)
	{
		itemPanel = currentItem;
		itemInfo = itemPanel.GetComponent<ChangeCharacterCostume>();
	}


	public void Button_Buy()
	{
		
		
		// For an unowned costume, BuyItemSuccess deducts the coins and saves ownership; for an
		// owned one it only re-shows the model.
		itemInfo.BuyItemSuccess();

		Invoke("ClosePanel",0.4f);
	
		blackFade.GetComponent<TweenAlpha>().PlayReverse();
		UI.OperatorBallonOff ();
		Costume_PopUp.SetActive(false);
		UI.cameraArea.SetActive(true);
	}
	
	public void Button_Close()
	{
		Invoke("ClosePanel",0.4f);
		UI.cameraArea.SetActive(true);
		
		blackFade.GetComponent<TweenAlpha>().PlayReverse();
		// The reversed tweens animate the popup out, and the ClosePanel scheduled above
		// deactivates it once they have had 0.4 seconds to play.
		Costume_PopUp.GetComponent<TweenPosition>().PlayReverse();
		Costume_PopUp.GetComponent<TweenAlpha>().PlayReverse();
		UI.OperatorBallonOff ();
	}

	public void ClosePanel()
	{
		blackFade.SetActive(false);
		Costume_PopUp.SetActive(false);

		blackFade.GetComponent<TweenAlpha>().PlayForward();
		Costume_PopUp.GetComponent<TweenAlpha>().PlayForward();
		Costume_PopUp.GetComponent<TweenPosition>().PlayForward();
	}


}
