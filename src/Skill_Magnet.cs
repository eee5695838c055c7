/*
 * Drives the HUD button for the magnet skill. FixedUpdate keeps the ready and unavailable icons in
 * step with the player's SP and counts the cooldown down on the label. SkillButton is called from
 * outside this class. It refuses with a throttled balloon message when on cooldown or short of SP,
 * and otherwise calls the player's magnet skill and restarts the cooldown.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_Magnet : MonoBehaviour
{
    Player_Controller player;

    public GameObject deactivate, readyActivate, useSkill;
    private float skillSpentSp;

    private float timeCheck;
    private float timeCheckMax;

    UI_Controller UI;
    public UILabel coolTimeShow;

    private bool skillLock;
    public GameObject skillLockPanel;

    private bool skillReady;
    private bool coolTimeCheck;

    private bool messageCheck;

    void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        timeCheck = Common_CharacterDB.playerSkillMagnetCoolTime;
        timeCheckMax = Common_CharacterDB.playerSkillMagnetCoolTime;
        skillSpentSp = Common_CharacterDB.playerSkillMagnetSpendSp;

        this.deactivate.SetActive(false);
        this.readyActivate.SetActive(false);
        this.useSkill.SetActive(false);
        coolTimeShow.text = " ";

        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();

    }

    /// <summary>
    /// Runs on the fixed step. Time.deltaTime there is the fixed step length, so the cooldown still
    /// drains in seconds.
    /// </summary>
    void FixedUpdate()
    {
        if (!skillLock)
        {
            ActivateCheck();
            if (coolTimeCheck)
            {
                timeCheck -= Time.deltaTime;
                coolTimeShow.text = string.Format("{0:N1}", timeCheck);

                // Reaching zero or less clears the flag and blanks the label in the same step, so
                // ActivateCheck refreshes the icons on the next step.
                if (timeCheck <= 0)
                {
                    coolTimeCheck = false;
                    coolTimeShow.text = " ";
                }
            }
        }

    }

    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    /// <summary>
    /// Skipped during cooldown, so the unavailable icon set on use stays visible. After the
    /// cooldown, SP alone decides which icon shows.
    /// </summary>
    void ActivateCheck()
    {
        if (!coolTimeCheck)
        {
            if (player.playerSp >= skillSpentSp)
            {
                skillReady = true;
                readyActivate.SetActive(true);
                deactivate.SetActive(false);
            }
            else
            {
                skillReady = false;
                readyActivate.SetActive(false);
                deactivate.SetActive(true);
            }
        }
    }

    void MessageCheckOn()
    {
        messageCheck = false;
    }

    /// <summary>
    /// Checks run in order: global game flags, cooldown, SP, then player state. Only the first
    /// failure gives a message.
    /// </summary>
    public void SkillButton()
    {
        if (Common.GameProgress == true && Common.GameProgressPlayer == true && !skillLock && !Common.GamePause)
        {
            if (coolTimeCheck)
            {
                if (!messageCheck)
                {
                    // Keeps only one pending MessageCheckOn, so the 0.7 s window restarts from
                    // this message.
                    CancelInvoke("MessageCheckOn");
                    UI.BallonTextShow(Localization.Get("SkillUseText01"), 0.7f);
                    messageCheck = true;
                    Invoke("MessageCheckOn", 0.7f);
                }
              
                return;
            }
            if (!skillReady)
            {
                if (!messageCheck)
                {
                    CancelInvoke("MessageCheckOn");
                    UI.BallonTextShow(Localization.Get("SkillUseText02"), 0.7f);
                    messageCheck = true;
                    Invoke("MessageCheckOn", 0.7f);
                }

                return;
            }
            // During armor break, or while another skill is in use, the press is dropped silently.
            if (!coolTimeCheck && player.PS != PlayerState.ArmorBreak && !player.isSkillUse)
            {
                if (skillReady)
                {
                    // Turning the effect off and then on makes Unity re-enable it, so it restarts
                    // even if it is still active.
                    useSkill.SetActive(false);
                    player.Skill_Magnet();
                    useSkill.SetActive(true);
                    readyActivate.SetActive(false);
                    deactivate.SetActive(true);

                    coolTimeCheck = true;
                    timeCheck = timeCheckMax;
                }
                else
                {
                    if (!messageCheck)
                    {
                        CancelInvoke("MessageCheckOn");
                        UI.BallonTextShow(Localization.Get("SkillUseText03"), 0.7f);
                        messageCheck = true;
                        Invoke("MessageCheckOn", 0.7f);
                    }
                }
            }
        }
    }
}
