using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The fan-art pop-up of the main menu: each thumbnail calls SelectFanArt with its number, which
/// shows an unlocked picture or offers to buy a locked one, the way the secret documents do.
/// Button_Close fades either panel out and brings the fan-art list back.
/// </summary>
public class FanArtInfo : MonoBehaviour {

    public UI_MainMenu UI;

    public GameObject fanArtPopUp;

    public GameObject fanArtUnlockPanel;

    string fanArtID;

    /// <summary>
    /// Opens the picture when "FanArt{n}" is saved above 0, or the unlock panel for a locked one
    /// when the player has more coins than the price. Otherwise it shows the need-coin caption.
    /// </summary>
    public void SelectFanArt(int number)
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Page", 1.0f, null, 0.0f, null);
        // This key is the ObscuredPrefs flag that Button_Unlock sets to 1.
        fanArtID = string.Format("FanArt{0}", number);
        int checkFanArtUnlock = ObscuredPrefs.GetInt(fanArtID);
        // The comparison is strict, as for the secret documents.
        if ((int)Common.ownCoin > Common.fanArtCoinPrice || checkFanArtUnlock > 0)
        {
            FanArtShow(checkFanArtUnlock);
        }
        else
        {
            UI.CaptionShow(Localization.Get("CapNeedCoin"));
        }
    }
    /// <summary>
    /// A lockState above 0 shows the picture and blocks pad control; 0 or less asks to unlock it.
    /// </summary>
    void FanArtShow(int lockState)
    {
        UI.fanartPopMenu.SetActive(false);
        UI.cameraArea.SetActive(false);
        // 잠금되어 있지 않았을 경우.
        if (lockState > 0)
        {
            UI.blackFade.SetActive(true);
            fanArtPopUp.SetActive(true);
            Common.dontControlPad = true;
        }
        // 잠금되어 있을 경우.
        else
        {
            UnlockClosePanel();
            // 해금 하시겠습니까?
            UI.blackFade.SetActive(true);
            fanArtUnlockPanel.SetActive(true);
            UI.OperatorBallonShow("FanArt");
        }
    }
    /// <summary>
    /// Charges the coin price, saves the unlock and the unlocked count, refreshes the UI, then
    /// shows the picture.
    /// </summary>
    public void Button_Unlock()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Buy");
        Common.ownCoin -= Common.fanArtCoinPrice;
        ObscuredPrefs.SetInt(fanArtID, 1);
        UnlockClose();
        UI.CoinUpdate();
        FanArtShow(1);
        UI.OperatorBallonOff();
        UI.CaptionShow(Localization.Get("CapSuccessFanart"));

        // Reloading from prefs before incrementing keeps the counter in step with what was saved.
        Common.UnLockFanart = ObscuredPrefs.GetInt("UnLockFanart");
        Common.UnLockFanart++;
        ObscuredPrefs.SetInt("UnLockFanart", Common.UnLockFanart);
    }
    /// <summary>
    /// The panel is deactivated after 0.4 s, giving the reverse tweens time to play.
    /// </summary>
    void UnlockClose()
    {
        Invoke("UnlockClosePanel", 0.4f);
        fanArtUnlockPanel.GetComponent<TweenPosition>().PlayReverse();
        fanArtUnlockPanel.GetComponent<TweenAlpha>().PlayReverse();
    }
    /// <summary>
    /// The tweens are replayed forward while hidden, so the next open starts from the shown state.
    /// </summary>
    void UnlockClosePanel()
    {
        fanArtUnlockPanel.SetActive(false);
        fanArtUnlockPanel.GetComponent<TweenAlpha>().PlayForward();
        fanArtUnlockPanel.GetComponent<TweenPosition>().PlayForward();
    }

    public void Button_Close()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Cancel");
        Invoke("ClosePopUpPanel", 0.4f);
        UI.cameraArea.SetActive(true);
        UI.blackFade.GetComponent<TweenAlpha>().PlayReverse();
        fanArtUnlockPanel.GetComponent<TweenPosition>().PlayReverse();
        fanArtUnlockPanel.GetComponent<TweenAlpha>().PlayReverse();
        fanArtPopUp.GetComponent<TweenPosition>().PlayReverse();
        fanArtPopUp.GetComponent<TweenAlpha>().PlayReverse();
        UI.OperatorBallonOff();
        Common.dontControlPad = false;
    }

    /// <summary>
    /// Called 0.4 s after Button_Close; the tweens are played forward while hidden, so the next
    /// opening starts from the shown state.
    /// </summary>
    void ClosePopUpPanel()
    {
        UI.blackFade.SetActive(false);
        fanArtUnlockPanel.SetActive(false);
        fanArtPopUp.SetActive(false);
        UI.blackFade.GetComponent<TweenAlpha>().PlayForward();
        fanArtUnlockPanel.GetComponent<TweenAlpha>().PlayForward();
        fanArtUnlockPanel.GetComponent<TweenPosition>().PlayForward();
        fanArtPopUp.GetComponent<TweenAlpha>().PlayForward();
        fanArtPopUp.GetComponent<TweenPosition>().PlayForward();
        UI.fanartPopMenu.SetActive(true);
    }
}
