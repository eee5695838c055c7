/*
 * Drives the HUD button for the giant spanner skill. Update turns a right-trigger press into a
 * SkillButton call, ActivateCheck keeps the ready and unavailable icons in step with the player's
 * SP, and the cooldown label counts down after each use. SkillButton refuses with a throttled
 * balloon message when on cooldown or short of SP. Otherwise it calls the player's skill method
 * and restarts the cooldown. Trigger polling here runs even while the skill is locked, and the
 * cooldown keeps draining during armor break.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_GiantSpanner : MonoBehaviour {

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
        timeCheck = Common_CharacterDB.player1_SkillGiantSpannerCoolTime;
        timeCheckMax = Common_CharacterDB.player1_SkillGiantSpannerCoolTime;
        skillSpentSp = Common_CharacterDB.player1_SkillGiantSpannerSpendSp;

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
        // Fires once per press: a reading below -0.35 calls SkillButton and latches triggerOn,
        // which only clears at -0.05 or above. Presses are skipped while the player is evading,
        // stuck, already in this skill's state, in an evade attack or using a skill. SkillButton
        // still checks skillLock itself.
        if (Input.GetAxis("RightTrigger") < -0.35f && !triggerOn && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.Skill_GiantSpanner && !player.isSkillUse && player.PS != PlayerState.EvadeAttack)
        {
            SkillButton();
            triggerOn = true;
        }

        if (Input.GetAxis("RightTrigger") >= -0.05f)
        {
            triggerOn = false;
        }

        // When locked, the icons and the cooldown freeze where they were.
        if (!skillLock)
        {
            ActivateCheck();
            if (coolTimeCheck)
            {
                // Drains by frame time. For example, from 8.0 the label shows 8.0, then 7.9 and so
                // on. When timeCheck reaches 0 or less, the flag clears and the label blanks.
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

        // While armor break is flagged, the icons are not refreshed from SP. The else branch shows
        // the unavailable icon only while deactiveCheack is still false, and since it is only ever
        // set to true, that happens at most once.
        if (!player.armorBreakCheck)
        {
            if (!coolTimeCheck)
            {
                if (player.playerSp >= skillSpentSp)
                {
                    deactiveCheack = true;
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

    public void SkillButton()
    {
        if (Common.GameProgress == true && Common.GameProgressPlayer == true && !skillLock && !Common.GamePause)
        {
            if (!player.armorBreakCheck)
            {
                // Checks run in order: cooldown, then SP readiness, then player state. The first
                // failure shows its message and stops.
                if (coolTimeCheck)
                {
                    if (!messageCheck)
                    {
                        // Cancelling any pending reset before scheduling a new one leaves exactly
                        // one MessageCheckOn queued.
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
                // A press in any listed state passes the earlier checks and then does nothing.
                if (!coolTimeCheck && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.Skill_GiantSpanner && !player.isSkillUse && player.PS != PlayerState.EvadeAttack)
                {
                    if (skillReady)
                    {
                        // Turning the effect off and then on forces Unity to re-enable it, so it
                        // plays again even if it is still active from the last cast.
                        useSkill.SetActive(false);
                        player.Skill_GiantSpanner();
                        useSkill.SetActive(true);
                        readyActivate.SetActive(false);
                        deactivate.SetActive(true);

                        // SkillButton hides readyActivate and shows deactivate. ActivateCheck
                        // leaves them that way until the cooldown ends.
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
