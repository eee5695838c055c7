/*
 * On Android, each press of the back key (Escape) closes at most one open popup, checked in a
 * fixed order: first the menu popups array, then the option, staff, costume, upgrade, shop, secret
 * and fan-art panels. When none of these is open, the press sets popUpCheck, and a later press
 * with popUpCheck still set calls a static Java method through the current Android activity.
 * PopUpClose hides backButtonPopUp and clears the flag, so the next press starts over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AndroidBackButton : MonoBehaviour
{
    public GameObject backButtonPopUp;
    /// <summary>
    /// Set by a back press that found no popup open; PopUpClose resets it to false.
    /// </summary>
    public bool popUpCheck;

    /// <summary>
    /// Checked in array order, and the first active entry is the one closed. Every element needs a
    /// ModePopUpClose component.
    /// </summary>
    public GameObject[] menuPopUp;

    public GameObject optionPanel;
    public Option optionPopUp;
    public GameObject staffPanel;
    public UI_MainMenu staffPopUp;
    public GameObject costumeBuyPanel;
    public ChangeCharacterCostumeInfo costumeBuyPopUp;
    public GameObject upgradeBuyPanel;
    public CharacterUpGradePopInfo upgradeBuyPopUp;
    public GameObject shopBuyPanel;
    public ShopItemInfo shopBuyPopUp;
    public GameObject secretBuyPanel;
    public SecretDocumentInfo secretBuyPopUp;
    public GameObject fanartBuyPanel;
    public FanArtInfo fanartBuyPopUp;

    public void gameQuit()
    {
        Debug.Log("Application.Quit();");
    }
    public void PopUpClose()
    {
        backButtonPopUp.SetActive(false);
        popUpCheck = false;
    }
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            for (int i = 0; i < menuPopUp.Length; i++)
            {
                if (menuPopUp[i].activeInHierarchy == true)
                {
                    // Only the popup at index 3 also runs the staff menu's quit handler before it
                    // closes, so staffPopUp must be assigned whenever that entry can be active.
                    if(i==3)
                    {
                        staffPopUp.Button_Quit();
                    }
                    menuPopUp[i].GetComponent<ModePopUpClose>().ModePopUpCloseButton();
                    // Returning here keeps a single press from closing more than one popup.
                    return;
                }
            }
            if (optionPanel.activeInHierarchy == true)
            {
                optionPopUp.Button_ClosePopUp();
                return;
            }
            if (staffPanel.activeInHierarchy == true)
            {
                staffPopUp.StaffPopUpClose();
                return;
            }
            if (costumeBuyPanel.activeInHierarchy == true)
            {
                costumeBuyPopUp.Button_Close();
                return;
            }
            if(upgradeBuyPanel.activeInHierarchy==true)
            {
                upgradeBuyPopUp.Button_ClosePopUp();
                return;
            }
            if (shopBuyPanel.activeInHierarchy == true)
            {
                shopBuyPopUp.Button_ClosePopUp();
                return;
            }
            if (secretBuyPanel.activeInHierarchy == true)
            {
                secretBuyPopUp.Button_Close();
                return;
            }
            if (fanartBuyPanel.activeInHierarchy == true)
            {
                fanartBuyPopUp.Button_Close();
                return;
            }
            // Reached only when none of the panels above is active in the hierarchy.
            if (popUpCheck==true)
            {
                Debug.Log("this.popUpCheckthis.popUpCheckthis.popUpCheckthis.popUpCheck  tuichu");
                Debug.Log(" UI_MainMenu GameQuit()");
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                // The Java call is passed to the activity's runOnUiThread, so it runs on the
                // Android UI thread rather than Unity's thread.
                jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    AndroidJavaClass jcls1 = new AndroidJavaClass("com.dradatia.xjlmzj.vivo.MyUtils");
                    jcls1.CallStatic("tuichu");
                }));
            }
            // This also runs after the Java call, so popUpCheck stays true.
            backButtonPopUp.SetActive(false);
            popUpCheck = true;
        }
    }
}
