using UnityEngine;

/// <summary>
/// The fan-art pop-up of the main menu. Button_Close fades it out and brings the fan-art list
/// back, the way the secret-document pop-up closes.
/// </summary>
public class FanArtInfo : MonoBehaviour {

    public UI_MainMenu UI;

    public GameObject fanArtPopUp;

    public void Button_Close()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Cancel");
        Invoke("ClosePopUpPanel", 0.4f);
        UI.cameraArea.SetActive(true);
        UI.blackFade.GetComponent<TweenAlpha>().PlayReverse();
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
        fanArtPopUp.SetActive(false);
        UI.blackFade.GetComponent<TweenAlpha>().PlayForward();
        fanArtPopUp.GetComponent<TweenAlpha>().PlayForward();
        fanArtPopUp.GetComponent<TweenPosition>().PlayForward();
        UI.fanartPopMenu.SetActive(true);
    }
}
