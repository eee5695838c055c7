/*
 * Drives the HUD button for a skill that summons a remote bot, or detonates the bot if a live one
 * already exists. Update turns a right-trigger press into a SkillButton call. It also refreshes
 * the ready and unavailable icons from the player's SP through ActivateCheck and counts the
 * cooldown down on the label. SkillButton checks the global game flags, cooldown, SP, player state
 * and that an enemy exists, and shows a throttled balloon message when it refuses. Otherwise it
 * calls the player's skill method and starts the cooldown. SkillLock stops all of this and shows
 * the lock panel.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_CallRemoteBot : MonoBehaviour
{
    Player_Controller player;

    public GameObject deactivate, readyActivate, useSkill;
    /// <summary>
    /// Read once in Start. This class only compares the player's SP against it and never subtracts
    /// it.
    /// </summary>
    private float skillSpentSp;

    /// <summary>
    /// Remaining cooldown in seconds. Start fills it with the full cooldown, but it only drains
    /// while coolTimeCheck is true, so nothing ticks before the first use.
    /// </summary>
    private float timeCheck;
    private float timeCheckMax;

    UI_Controller UI;

    /// <summary>
    /// deactiveCheack is only ever set to true. So the armor-break branch of ActivateCheck can show
    /// the unavailable icon at most once, and only if the skill was never shown ready. triggerOn
    /// latches a trigger press until release.
    /// </summary>
    private bool deactiveCheack, triggerOn;
    public UILabel coolTimeShow;

    /// <summary>
    /// Cached each time SkillButton finds an object tagged RemoteBot, and read only there.
    /// </summary>
    RemoteBot_AI_Controller RC;

    private bool skillLock;
    public GameObject skillLockPanel;

    private bool skillReady;
    private bool coolTimeCheck;

    /// <summary>
    /// While true, refusal balloons are suppressed. MessageCheckOn clears it 0.7 s later, so
    /// mashing the trigger shows at most one message per 0.7 s.
    /// </summary>
    private bool messageCheck;

    /// <summary>
    /// The UI controller and the player are found by name and tag, so both must exist in the scene
    /// when this starts. All three icons start hidden and the cooldown label starts blank.
    /// </summary>
    void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        timeCheck = Common_CharacterDB.player2_SkillCallRemoteBotCoolTime;
        timeCheckMax = Common_CharacterDB.player2_SkillCallRemoteBotCoolTime;
        skillSpentSp = Common_CharacterDB.player2_SkillCallRemoteBotSpendSp;

        this.deactivate.SetActive(false);
        this.readyActivate.SetActive(false);
        this.useSkill.SetActive(false);
        coolTimeShow.text = " ";

        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    void triggerOff()
    {
        triggerOn = false;
    }

    void Update()
    {
        if (!skillLock)
        {
            // Edge detection with hysteresis: a press fires once when the axis drops below -0.35,
            // and triggerOn stays set until the axis rises back to -0.05 or above. A reading of
            // -0.2 changes nothing either way, so jitter near the threshold cannot fire twice.
            if ((Input.GetAxis("RightTrigger") < -0.35f && !triggerOn && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.Skill_GiantSpanner && !player.isSkillUse && player.PS != PlayerState.EvadeAttack))
            {
                SkillButton();
                triggerOn = true;
            }

            if (Input.GetAxis("RightTrigger") >= -0.05f)
            {
                triggerOn = false;
            }

            ActivateCheck();


            // The cooldown freezes while the player's armorBreakCheck is set and resumes
            // afterwards. Example: from 5.0 with 0.016 s frames, the label reads 5.0 (4.984
            // rounded), then 5.0, then 4.9. Once timeCheck reaches 0 or less, the flag clears and
            // the label blanks.
            if (!player.armorBreakCheck && coolTimeCheck)
            {
                timeCheck -= Time.deltaTime;
                coolTimeShow.text = string.Format("{0:N1}", timeCheck);

                if (timeCheck <= 0)
                {
                    coolTimeCheck = false;
                    coolTimeShow.text = " ";
                }
            }
        }

    
    }

    /// <summary>
    /// One-way: nothing shown clears skillLock. Once it is set, the Update body and SkillButton
    /// stop doing anything.
    /// </summary>
    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    /// <summary>
    /// The icons are only touched off cooldown, so during cooldown they stay as SkillButton left
    /// them. SkillButton trusts the skillReady set here, which reflects SP as of the last refresh.
    /// </summary>
    void ActivateCheck()
    {
        if (!coolTimeCheck)
        {
            if (player.playerSp >= skillSpentSp)
            {
                skillReady = true;
                deactiveCheack = true;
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
        else if (player.armorBreakCheck && !deactiveCheack)
        {
            deactivate.SetActive(true);
            deactiveCheack = true;

        }
    }

    void MessageCheckOn()
    {
        messageCheck = false;
    }


    /// <summary>
    /// Each refusal returns early after a throttled balloon. Only the fall-through path fires the
    /// skill and starts the cooldown.
    /// </summary>
    public void SkillButton()
    {
            if (Common.GameProgress == true && Common.GameProgressPlayer == true && !skillLock && !Common.GamePause)
            {
                if (!player.armorBreakCheck)
                {
                    if (coolTimeCheck)
                    {
                        if (!messageCheck)
                        {
                            // Cancelling first keeps only one pending reset, so the 0.7 s window
                            // counts from the message just shown.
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

                    // The skill is refused with a message when no object tagged Enemy exists at
                    // all.
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        if (!messageCheck)
                        {
                            UI.BallonTextShow(Localization.Get("SkillUseText05"), 0.7f);
                            messageCheck = true;
                            Invoke("MessageCheckOn", 0.7f);
                        }
                        return;
                    }

                    if (!coolTimeCheck && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.ArmorBreak && player.PS != PlayerState.Skill_GiantSpanner && !player.isSkillUse && player.PS != PlayerState.EvadeAttack)
                    {
                        if (skillReady)
                        {
                        // A live bot (hp above zero) is detonated instead of a second one being
                        // summoned. A bot with hp of zero or less makes the press do nothing, with
                        // no message and no cooldown.
                        if ((GameObject.FindWithTag("RemoteBot")) != null)
                        {
                            RC = GameObject.FindWithTag("RemoteBot").GetComponent<RemoteBot_AI_Controller>();

                            if (RC.hp > 0)
                            {
                                player.Skill_RemoteBotBomb();
                            }
                            else
                            {   return;
                            }
                        }
                        else
                        {
                            player.Skill_CallRemoteBot();
                        }
                        // Deactivating before activating makes Unity re-enable the object even if
                        // it was already active, so the use effect restarts on every cast.
                        useSkill.SetActive(false);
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
            else if (player.armorBreakCheck && !player.isArmorBreak)
            {
                if (!messageCheck)
                {
                    CancelInvoke("MessageCheckOn");
                    UI.BallonTextShow(Localization.Get("SkillUseText11"), 0.7f);
                    messageCheck = true;
                    Invoke("MessageCheckOn", 0.7f);
                }
                return;
            }
        }
    }

}
