/*
 * Each instance drives one numbered document button. On Start it reads the saved unlock value for
 * its number, hides the lock overlay and whitens the name label when unlocked, builds the display
 * name, and caches the writer and body text from localization. When clicked, SelectDocument hands
 * the cached text, the unlock value and this component to SecretDocumentInfo, but only if the
 * document is unlocked or the player has enough coins; otherwise it shows a caption. PriceInit
 * must have run before SelectDocument, or the cached strings are still null.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SecretDocumentSelect : MonoBehaviour {

    /// <summary>
    /// Drives three things: the save key, the display name and the localization keys. Only 1 to 20
    /// get writer and body text.
    /// </summary>
    public int secretDocumentNumber;
    public UILabel secretDocumentNameLabel;
    string secretDocumentName;
    string secretDocumentDesc;
    string secretDocumentWriter;
    public GameObject secretDocumentLock;
    /// <summary>
    /// Any value above zero counts as unlocked. It is also passed on unchanged to
    /// SecretDocumentInfo.
    /// </summary>
    public int checkDocumentUnlock;
    public SecretDocumentInfo secretDocumentInfo;
    public GameObject unlockEffect;
    public UI_MainMenu UI;

    void Start () {
        
        PriceInit();
    }
       
    public void PriceInit() {
        unlockEffect.SetActive(false);
        // No zero padding here, so document 3 reads the key "SecretDocument3" even though its
        // label shows "DOC #03". A missing key reads as 0, so the document starts locked.
        string saveKey = string.Format("SecretDocument{0}", secretDocumentNumber);
        checkDocumentUnlock = ObscuredPrefs.GetInt(saveKey);
        if (checkDocumentUnlock > 0)
        {
            secretDocumentLock.SetActive(false);
            secretDocumentNameLabel.color = Color.white;
        }
        else
        {
            secretDocumentNameLabel.color = Color.gray;
        }
        // Pads single digits to two places: 7 gives "DOC #07", while 12 takes the next branch and
        // gives "DOC #12".
        if (secretDocumentNumber <= 9)
        {
            secretDocumentName = "DOC #0" + secretDocumentNumber;
            secretDocumentNameLabel.text = secretDocumentName;
        }
        if (secretDocumentNumber >= 10)
        {
            secretDocumentName = "DOC #" + secretDocumentNumber;
            secretDocumentNameLabel.text = secretDocumentName;
        } 
        
        // Each number from 1 to 20 maps to its own two-digit keys, e.g. 4 reads "Doc_Name_04" and
        // "Doc_Text_04". Any other number leaves the writer and text unset, and SelectDocument
        // then passes them on as null.
        if (secretDocumentNumber == 1)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_01");
            secretDocumentDesc = Localization.Get("Doc_Text_01");
        }
        if (secretDocumentNumber == 2)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_02");
            secretDocumentDesc = Localization.Get("Doc_Text_02");
        }
        if (secretDocumentNumber == 3)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_03");
            secretDocumentDesc = Localization.Get("Doc_Text_03");
        }
        if (secretDocumentNumber == 4)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_04");
            secretDocumentDesc = Localization.Get("Doc_Text_04");
        }
        if (secretDocumentNumber == 5)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_05");
            secretDocumentDesc = Localization.Get("Doc_Text_05");
        }

        if (secretDocumentNumber == 6)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_06");
            secretDocumentDesc = Localization.Get("Doc_Text_06");
        }
        if (secretDocumentNumber == 7)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_07");
            secretDocumentDesc = Localization.Get("Doc_Text_07");
        }
        if (secretDocumentNumber == 8)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_08");
            secretDocumentDesc = Localization.Get("Doc_Text_08");
        }
        if (secretDocumentNumber == 9)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_09");
            secretDocumentDesc = Localization.Get("Doc_Text_09");
        }
        if (secretDocumentNumber == 10)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_10");
            secretDocumentDesc = Localization.Get("Doc_Text_10");
        }

        if (secretDocumentNumber == 11)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_11");
            secretDocumentDesc = Localization.Get("Doc_Text_11");
        }
        if (secretDocumentNumber == 12)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_12");
            secretDocumentDesc = Localization.Get("Doc_Text_12");
        }
        if (secretDocumentNumber == 13)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_13");
            secretDocumentDesc = Localization.Get("Doc_Text_13");
        }
        if (secretDocumentNumber == 14)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_14");
            secretDocumentDesc = Localization.Get("Doc_Text_14");
        }
        if (secretDocumentNumber == 15)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_15");
            secretDocumentDesc = Localization.Get("Doc_Text_15");
        }

        if (secretDocumentNumber == 16)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_16");
            secretDocumentDesc = Localization.Get("Doc_Text_16");
        }
        if (secretDocumentNumber == 17)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_17");
            secretDocumentDesc = Localization.Get("Doc_Text_17");
        }
        if (secretDocumentNumber == 18)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_18");
            secretDocumentDesc = Localization.Get("Doc_Text_18");
        }
        if (secretDocumentNumber == 19)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_19");
            secretDocumentDesc = Localization.Get("Doc_Text_19");
        }
        if (secretDocumentNumber == 20)
        {
            secretDocumentWriter = Localization.Get("Doc_Name_20");
            secretDocumentDesc = Localization.Get("Doc_Text_20");
        }
    }

    public void SelectDocument()
    {
        // The page sound plays on every click, whether or not the document opens.
        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Page", 1.0f, null, 0.0f, null);
        // The coin test is strictly greater-than. With a price of 500, a player holding exactly
        // 500 coins is refused a locked document, while 501 opens it. No coins are deducted here.
        // An unlocked document opens regardless of coins.
        if ((int)Common.ownCoin > Common.secretDocumentCoinPrice || checkDocumentUnlock > 0)
        {
            // Besides the cached text and unlock value, a reference to this selector itself is
            // handed to the info panel.
            secretDocumentInfo.SecretDocumentShow(secretDocumentNumber, secretDocumentName, secretDocumentDesc, secretDocumentWriter, checkDocumentUnlock, gameObject.GetComponent<SecretDocumentSelect>());
        }
        else
        {
            // Reached only for a locked document the player cannot afford.
            UI.CaptionShow(Localization.Get("CapNeedCoin"));
        }
    }


}
