/*
 * Drives the shield skill button from Update, so the cooldown runs on frame time. Update polls the
 * left trigger, refreshes icons and counts down the cooldown; SkillLock stops all of it.
 * SkillButton shows a throttled warning during cooldown or on low Sp. Otherwise it calls
 * player.Skill_Shield and restarts the cooldown at its full length. Armor break pauses the
 * countdown and blocks use.
 */
using UnityEngine;

public class Skill_Shield : MonoBehaviour {

    Player_Controller player;

    public GameObject deactivate;
    public GameObject readyActivate;
    public GameObject useSkill;

    float skillSpentSp;

    // Use this for initialization
    void Start ()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        timeCheck = Common_CharacterDB.player2SkillShieldCoolTime;
        timeCheckMax = Common_CharacterDB.player2SkillShieldCoolTime;
        skillSpentSp = Common_CharacterDB.player2SkillShieldSpendSp;
        deactivate.SetActive(false);
        readyActivate.SetActive(false);
        useSkill.SetActive(false);
        coolTimeShow.text = " ";
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    float timeCheck;
    float timeCheckMax;
    public UILabel coolTimeShow;
    UI_Controller UI;
    bool deactiveCheack;
    bool triggerOn;
    void triggerOff()
    {
        triggerOn = false;
    }

    bool skillLock;
    public GameObject skillLockPanel;
    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    bool skillReady;
    bool coolTimeCheck;

    void Update()
    {
        // After SkillLock, neither the trigger, the icons nor the countdown update.
        if (!skillLock)
        {
            // The trigger has hysteresis: a press above 0.35 fires once, and it rearms only at
            // 0.05 or below. For example, holding 0.5 then easing to 0.2 fires only once.
            if (Input.GetAxis("LeftTrigger") > 0.35f && !triggerOn)
            {
                SkillButton();
                triggerOn = true;
            }
            if (Input.GetAxis("LeftTrigger") <= 0.05f)
            {
                triggerOn = false;
            }

            ActivateCheck();
            // For example, an 8 s cooldown decreases by each frame's delta, shows one decimal, and
            // clears once it reaches 0 or below.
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

    void ActivateCheck()
    {
        // During cooldown the icons stay as UseSkill left them, apart from the armor-break branch.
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
        else if(player.armorBreakCheck && !deactiveCheack)
        {
            deactivate.SetActive(true);
            deactiveCheack = true;
        }
    }
    /// <summary>
    /// Throttles warnings: MessageCheckOn clears it 0.7 s after a message, and CancelInvoke drops
    /// any earlier timer.
    /// </summary>
    bool messageCheck;
    void MessageCheckOn()
    {
        messageCheck = false;
    }
    public void SkillButton()
    {
        if (Common.GameProgress && Common.GameProgressPlayer && !skillLock && !Common.GamePause)
        {
            if (!player.armorBreakCheck)
            {

                // Cooldown and low Sp each return early with at most one warning per 0.7 s.
                if (coolTimeCheck)
                {
                    if (!messageCheck)
                    {
                        CancelInvoke("MessageCheckOn");
                        UI.BallonTextShow(Localization.Get("SkillUseText01"), 0.7f);
                        // "스킬이 쿨다운 중입니다";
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
                        // "Sp가 부족합니다";
                        messageCheck = true;
                        Invoke("MessageCheckOn", 0.7f);
                    }
                    return;
                }

                // Only the ArmorBreak state and an active skill block the shield here; evade and
                // hit stun do not, unlike the other skill buttons.
                if (!coolTimeCheck && player.PS != PlayerState.ArmorBreak
                && !player.isSkillUse)
                {
                    if (skillReady)
                    {
                        useSkill.SetActive(false);
                        player.Skill_Shield();
                        useSkill.SetActive(true);
                        readyActivate.SetActive(false);
                        deactivate.SetActive(true);
                        coolTimeCheck = true;
                        // Restarts the countdown at its full length for each use.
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
                    // "아머 브레이크 중엔 스킬을 사용할 수 없습니다";
                    messageCheck = true;
                    Invoke("MessageCheckOn", 0.7f);
                }
                return;
            }
        }
    }
}
