/*
 * Drives the HUD button for the heal skill. FixedUpdate refreshes the ready and unavailable icons
 * from the player's SP and counts the cooldown down. Nothing in this class reads controller input,
 * so SkillButton runs only when called from outside. SkillButton refuses with a throttled balloon
 * message when on cooldown, short of SP, or when HP and armor are both already full. Otherwise it
 * calls the player's heal and restarts the cooldown.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_Heal : MonoBehaviour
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
        timeCheck = Common_CharacterDB.playerSkillHealCoolTime;
        timeCheckMax = Common_CharacterDB.playerSkillHealCoolTime;
        skillSpentSp = Common_CharacterDB.playerSkillHealSpendSp;

        this.deactivate.SetActive(false);
        this.readyActivate.SetActive(false);
        this.useSkill.SetActive(false);
        coolTimeShow.text = " ";

        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    /// <summary>
    /// Time.deltaTime inside FixedUpdate returns the fixed step, so the countdown is still in
    /// seconds. With a 0.02 s step, a 10 s cooldown takes 500 steps.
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

                if (timeCheck <= 0)
                {
                    coolTimeCheck = false;
                    coolTimeShow.text =  " ";
                }
            }
        }

    }

    /// <summary>
    /// One-way. It freezes the icons and the cooldown and makes SkillButton ignore presses.
    /// </summary>
    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    /// <summary>
    /// The icons are only refreshed off cooldown, so the unavailable icon set by SkillButton stays
    /// up for the whole cooldown even when SP is enough.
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

    /// <summary>
    /// Scheduled 0.7 s after each balloon, so messages show at most once per window.
    /// </summary>
    void MessageCheckOn()
    {
        messageCheck = false;
    }

    public void SkillButton()
    {
        // There is no separate armor-break message here: while player.isArmorBreak is set, the
        // press is ignored silently.
        if (Common.GameProgress == true && Common.GameProgressPlayer == true && !skillLock && !player.isArmorBreak && !Common.GamePause)
        {
            if (coolTimeCheck)
            {
                 if (!messageCheck)
                    {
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

            // The heal fires if either armor or HP is below its maximum. Full HP with 30 of 50
            // armor still heals.
            if (!coolTimeCheck && player.PS != PlayerState.ArmorBreak)
            {
                if (player.playerArmor < player.playerMaxArmor || player.playerHp < player.playerMaxHp)
                {
                    if (skillReady)
                    {
                        // Turning the effect off and then on makes Unity re-enable it, so it
                        // replays on each cast.
                        useSkill.SetActive(false);
                        player.Skill_Heal();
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
                            UI.BallonTextShow(Localization.Get("SkillUseText07"), 0.7f);
                            messageCheck = true;
                            Invoke("MessageCheckOn", 0.7f);
                        }
                    }
                }
                else if (player.playerArmor >= player.playerMaxArmor && player.playerHp >= player.playerMaxHp)
                {
                    if (!messageCheck)
                    {
                        CancelInvoke("MessageCheckOn");
                        UI.BallonTextShow(Localization.Get("SkillUseText10"), 0.7f);
                        messageCheck = true;
                        Invoke("MessageCheckOn", 0.7f);
                    }
                }
            }
        }

    }

}
