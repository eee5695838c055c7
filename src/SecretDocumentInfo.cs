/*
 * Shows a secret document, or offers to unlock it. SecretDocumentShow caches the document's data,
 * then fills the text labels when it is unlocked or opens the unlock panel when it is locked.
 * Button_Unlock relies on that cache: it charges the coin price, stores the unlock flag, refreshes
 * menus and calls SecretDocumentShow again as unlocked. Each close path plays its tweens in
 * reverse. After 0.4 s a delayed call deactivates the panels and rewinds the tweens forward, ready
 * for the next opening.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SecretDocumentInfo : MonoBehaviour {

    public UI_MainMenu UI;

    public GameObject secretDocumentShowPanel;

    public UILabel documentSubject;
    public UILabel documentDesc;
    public TypewriterEffect documentDescEffect;
    public UILabel documentWriter;

    // Use this for initialization
    void Start ()
    {
        secretDocumentShowPanel.SetActive(false);
    }

    public GameObject secretDocumentUnlockPanel;

    public UILabel unlockDocumentName;

    /// <summary>
    /// Set only by SecretDocumentShow, so Button_Unlock must follow a call that showed a locked
    /// document.
    /// </summary>
    SecretDocumentSelect currentDocumentPanel;
    string secretDocumentID;

    int secretDocumentNumber;
    string secretDocumentName;
    string secretDocumentDesc;
    string secretDocumentWriter;

    public void SecretDocumentShow(int number, string name, string desc, string writer, int lockState, SecretDocumentSelect documentSlot)
    {
        UI.secretDocumentPopMenu.SetActive(false);
        secretDocumentNumber = number;
        secretDocumentName = name;
        secretDocumentDesc = desc;
        secretDocumentWriter = writer;
        UI.cameraArea.SetActive(false);
        currentDocumentPanel = documentSlot;
        // 잠금되어 있지 않았을 경우.
        if (lockState > 0)
        {
            // Rewinds the typewriter and toggles the component off and on so the description plays
            // again from the start.
            documentDescEffect.ResetToBeginning();
            documentDescEffect.enabled = false;
            documentDescEffect.enabled = true;
            documentSubject.text = name;
            documentDesc.text = secretDocumentDesc;
            documentWriter.text = secretDocumentWriter;
            UI.blackFade.SetActive(true);
            secretDocumentShowPanel.SetActive(true);
            // Blocks pad-driven input, such as RightStickRotate, while the document is open.
            Common.dontControlPad = true;
        }
        // 잠금되어 있을 경우.
        else 
        {
            // Puts the unlock panel into its inactive, forward-tweened state before it is shown
            // again.
            UnlockClosePanel();
            // Key that Button_Unlock writes; for example, number 3 gives SecretDocument3.
            secretDocumentID = string.Format("SecretDocument{0}", number);
            unlockDocumentName.text = name + " " + Localization.Get("DocumentUnlock");
            // 해금 하시겠습니까?
            UI.blackFade.SetActive(true);
            secretDocumentUnlockPanel.SetActive(true);
            UI.OperatorBallonShow("Secret");
        }
    }
    public void Button_Unlock()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Buy");
        // Deducts the same price that SecretDocPrice displays.
        Common.ownCoin -= Common.secretDocumentCoinPrice;
        ObscuredPrefs.SetInt(secretDocumentID, 1);
        currentDocumentPanel.PriceInit();
        currentDocumentPanel.unlockEffect.SetActive(true);
        // Hides the slot's unlock effect after 0.5 s through EffectClose.
        Invoke("EffectClose", 0.5f);
        UnlockClose();
        UI.key.text = Common.ownKey + " K";
        UI.CoinUpdate();
        UpgradeInstall();
        // Reopens the same document with lockState 1 so its text is now displayed.
        SecretDocumentShow(secretDocumentNumber, secretDocumentName, secretDocumentDesc, secretDocumentWriter, 1, currentDocumentPanel);
        UI.OperatorBallonOff();
        UI.CaptionShow(Localization.Get("CapSuccessSecret"));

        // Reloads the stored unlock count before incrementing, so the saved total rises by exactly
        // one per unlock.
        Common.UnLockSecret = ObscuredPrefs.GetInt("UnLockSecret");
        Common.UnLockSecret++;
        ObscuredPrefs.SetInt("UnLockSecret", Common.UnLockSecret);
    }
    /// <summary>
    /// Briefly activates the three menus so the PriceInfoInit broadcast under Anchor_Right reaches
    /// their components, then hides them again.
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
    void EffectClose()
    {
        currentDocumentPanel.unlockEffect.SetActive(false);
    }
    /// <summary>
    /// Plays the panel out in reverse; 0.4 s later UnlockClosePanel deactivates it and rewinds the
    /// tweens.
    /// </summary>
    void UnlockClose()
    {
        documentDescEffect.Finish();
        Invoke("UnlockClosePanel", 0.4f);
        secretDocumentUnlockPanel.GetComponent<TweenPosition>().PlayReverse();
        secretDocumentUnlockPanel.GetComponent<TweenAlpha>().PlayReverse();
    }
    public void UnlockClosePanel()
    {
        secretDocumentUnlockPanel.SetActive(false);
        secretDocumentUnlockPanel.GetComponent<TweenAlpha>().PlayForward();
        secretDocumentUnlockPanel.GetComponent<TweenPosition>().PlayForward();
    }
    /// <summary>
    /// Fades out the black overlay and unlock panel; ClosePopUpPanel finishes the close 0.4 s
    /// later.
    /// </summary>
    public void Button_Close()
    {
        documentDescEffect.Finish();
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Cancel");
        Invoke("ClosePopUpPanel", 0.4f);
        UI.cameraArea.SetActive(true);
        UI.blackFade.GetComponent<TweenAlpha>().PlayReverse();
        secretDocumentUnlockPanel.GetComponent<TweenPosition>().PlayReverse();
        secretDocumentUnlockPanel.GetComponent<TweenAlpha>().PlayReverse();
        UI.OperatorBallonOff();
    }
    public void ClosePopUpPanel()
    {

        UI.blackFade.SetActive(false);
        secretDocumentUnlockPanel.SetActive(false);
        UI.blackFade.GetComponent<TweenAlpha>().PlayForward();
        secretDocumentUnlockPanel.GetComponent<TweenAlpha>().PlayForward();
        secretDocumentUnlockPanel.GetComponent<TweenPosition>().PlayForward();
        // Restores the document list menu that SecretDocumentShow hid.
        UI.secretDocumentPopMenu.SetActive(true);
    }
}
