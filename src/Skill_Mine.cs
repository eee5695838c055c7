/*
 * Drives the HUD button for the mine skill. Update turns a left-trigger press into a SkillButton
 * call, keeps the ready and unavailable icons in step with the player's SP through ActivateCheck,
 * and counts the cooldown down. SkillButton refuses with a throttled balloon message when on
 * cooldown, short of SP or during armor break. Otherwise it calls the player's mine skill and
 * restarts the cooldown. SkillLock stops all of this and shows the lock panel.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_Mine : MonoBehaviour {

    Player_Controller player;

    public GameObject deactivate, readyActivate, useSkill;
    private float skillSpentSp;

    private float timeCheck;
    private float timeCheckMax;

    UI_Controller UI;

    private bool deactiveCheack, triggerOn;
    public UILabel coolTimeShow;

    private bool skillLock;
    public GameObject skillLockPanel;

    private bool skillReady;
    private bool coolTimeCheck;

    private bool messageCheck;

    void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        timeCheck = Common_CharacterDB.player1_SkillMineCoolTime;
        timeCheckMax = Common_CharacterDB.player1_SkillMineCoolTime;
        skillSpentSp = Common_CharacterDB.player1_SkillMineSpendSp;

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
            // The left trigger reads positive, so the thresholds mirror the right-trigger buttons.
            // A reading above 0.35 fires once and latches triggerOn, which clears at 0.05 or
            // below, and a reading of 0.2 leaves the latch as it is. Player state is checked only
            // inside SkillButton.
            if ((Input.GetAxis("LeftTrigger") > 0.35f && !triggerOn))
            {
                SkillButton();
                triggerOn = true;
            }

            if (Input.GetAxis("LeftTrigger") <= 0.05f)
            {
                triggerOn = false;
            }

            // Called each frame before the countdown, so on the frame the cooldown ends, the icons
            // refresh one frame later.
            ActivateCheck();


            // The cooldown pauses while the player's armorBreakCheck is set. If 3.0 s are left
            // when an armor break starts, 3.0 s are still left when it ends.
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
    /// One-way lock; nothing shown clears it.
    /// </summary>
    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    void ActivateCheck()
    {

        // Off cooldown, SP decides the icons. With a cost of 20, SP 19.9 shows unavailable and SP
        // 20 shows ready.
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
    /// Returns early on the first failed check, after a balloon that messageCheck limits to one per
    /// 0.7 s.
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
                            // Cancelling before scheduling leaves only one MessageCheckOn pending.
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
                    // While the player is stuck, in armor break or using another skill, a press
                    // that passed the earlier checks is dropped without a message.
                    if (!coolTimeCheck && player.PS != PlayerState.HitStuck && player.PS != PlayerState.ArmorBreak && !player.isSkillUse)
                    {
                        if (skillReady)
                        {
                            // Turning the effect off and then on makes Unity re-enable it, so it
                            // replays on each cast.
                            useSkill.SetActive(false);
                            player.Skill_Mine();
                            useSkill.SetActive(true);
                            readyActivate.SetActive(false);
                            deactivate.SetActive(true);

                            // The countdown restarts from the full cooldown, and the Update loop
                            // drains it.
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
