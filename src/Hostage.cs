/*
 * Handles one hostage that the player rescues by standing in its trigger and pressing the action
 * button. Entering the trigger shows the rescue prompt and sets hostageOn, and leaving it hides
 * the prompt and clears the flag. RescueHostage acts only while hostageOn is set, and only once.
 * It pays out coins through ResqueSuccess, plays the rescue animation and shows a caption through
 * the shared UI_Controller found on GameManager.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine;

public class Hostage : MonoBehaviour
{
    private UI_Controller UI;
    public bool hostageOn;
    public Animator anim;
    private int gameModeNumber;
    private bool isResqueSuccess;

    private void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
    }

    /// <summary>
    /// Activates the hostage with a chance scaled by game mode. Modes 101–999 give (mode − 100) × 8
    /// percent, and modes above 1000 use 100, so the chance is 800 and the hostage always appears.
    /// Any chance at or below 30 is raised to 30. For mode 105, 5 × 8 = 40, so rolls 0–39 out of
    /// 0–99 show it.
    /// </summary>
    private void RandomAppear()
    {
        var randomAppear = Random.Range(0, 100);

        if (Common.gameMode > 100 && Common.gameMode < 1000)
            gameModeNumber = (int) Common.gameMode - 100;
        if (Common.gameMode > 1000) gameModeNumber = 100;

        var maxLimitPercent = gameModeNumber * 8;
        if (maxLimitPercent <= 30) maxLimitPercent = 30;

        if (randomAppear < maxLimitPercent)
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);
    }

    private void ResqueSuccess()
    {
        // Fifteen coins spawn, and each adds 25 in modes 1–200 (375 in total) or 35 in modes
        // 1001–2000 (525 in total); other modes add nothing.
        for (var i = 0; i < 15; i++)
        {
            PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);

            if (Common.gameMode >= 1 && Common.gameMode <= 200)
                Common.currentGetCoin += 25;
            if (Common.gameMode >= 1001 &&
                Common.gameMode <= 2000) Common.currentGetCoin += 35;

            UI.GetCoinUpdate();
        }

        Common.rescueNumber += 1;
    }

    public void RescueHostage()
    {
        if (hostageOn && !isResqueSuccess)
        {
            var generatePoint =
                new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

            PoolBoss.SpawnInPool("Eff_RemoteHacking_01_Prefab", generatePoint,
                Quaternion.Euler(-90f, 0f, 0f));

            UI.actionLiftButton.SetActive(false);
            UI.actionCaption.SetActive(false);
            UI.actionHostageButton.SetActive(false);

            ResqueSuccess();

            anim.SetTrigger("Resque");
            // Disabling the collider stops further trigger events, so the prompt cannot come back
            // after the rescue.
            GetComponent<SphereCollider>().enabled = false;
            UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
            UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
            UI.CaptionView(Localization.Get("WarningCaption13_1"), Localization.Get("WarningCaption13_2"));
            isResqueSuccess = true;
        }
    }

    private void OnTriggerEnter(Collider Get)
    {
        if (Get.tag == "Player")
        {
            if (Common.Option_3DSound == 1)
                MasterAudio.PlaySound3DAndForget("UI_Page", transform);
            else
                MasterAudio.PlaySoundAndForget("UI_Page");

            if (Common.Option_ControllerType == 1)
                UI.actionCaptionText.text = Localization.Get("RescuePad");
            else
                UI.actionCaptionText.text = Localization.Get("RescueButton");
            UI.actionHostageButton.SetActive(true);

            UI.actionLiftButton.SetActive(false);
            UI.actionCaption.SetActive(true);
            hostageOn = true;
        }
    }

    private void OnTriggerExit(Collider Get)
    {
        if (Get.tag == "Player")
        {
            UI.actionUseKey.SetActive(false);
            UI.actionCaption.SetActive(false);
            UI.actionHostageButton.SetActive(false);
            hostageOn = false;
        }
    }
}
