/*
 * Drives the remote bot button, which either detonates the bot or hacks a nearby item box or Mez
 * target. FixedUpdate polls the right trigger, refreshes icons and counts down the cooldown.
 * SkillButton rejects presses during cooldown or on low Sp. Without a bot it can still fire
 * through HackingCheck when a target is near. With a live bot it calls UseSkill. UseSkill decides
 * between bomb and hacking through HackingCheck and sets the matching cooldown length.
 */
using UnityEngine;

public class Skill_RemoteBotBomb : MonoBehaviour {
    Player_Controller player;

    public GameObject deactivate;
    public GameObject readyActivate;
    public GameObject useSkill;

    float skillSpentSp;

    // Use this for initialization
    void Start() {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        // timeCheck starts at full but only counts down once coolTimeCheck is set, and UseSkill
        // resets it anyway.
        timeCheck = Common_CharacterDB.player2_SkillRemoteBotBombCoolTime;
        timeCheckMax = Common_CharacterDB.player2_SkillRemoteBotBombCoolTime;
        timeCheckHackingMax = Common_CharacterDB.player2_SkillRemoteHackingCoolTime;
        skillSpentSp = Common_CharacterDB.player2_SkillRemoteBotBombSpendSp;
        deactivate.SetActive(false);
        readyActivate.SetActive(false);
        useSkill.SetActive(false);
        coolTimeShow.text = " ";
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    float timeCheck;
    float timeCheckMax;
    float timeCheckHackingMax;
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

    Transform remoteBot;
    bool hackingItemBox;
    RemoteBot_AI_Controller rc;
    /// <summary>
    /// Set to 1 by HackingCheck when it fires the skill, so SkillButton knows not to show the
    /// no-bot warning.
    /// </summary>
    int hackingUse;

    /// <summary>
    /// The right trigger is read only when Option_ControllerType is 1; the icon refresh and the
    /// cooldown countdown run on every controller type.
    /// </summary>
    void FixedUpdate()
    {
        if ((int)Common.Option_ControllerType == 1)
        {
            // The trigger counts as pressed when its axis is below 0; triggerOn blocks repeat
            // presses for 0.5 s.
            if (Input.GetAxis("RightTrigger") < 0 && !triggerOn)
            {
                SkillButton();
                triggerOn = true;
                Invoke("triggerOff", 0.5f);
            }
        }

        ActivateCheck();
        // The cooldown pauses during armor break. For example, a 10 s cooldown shows 10.0 and
        // falls by each physics step's delta until it reaches 0 or below.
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
    /// <summary>
    /// Icons refresh only outside cooldown; during cooldown only the armor-break branch can change
    /// them.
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
        else if(player.armorBreakCheck && !deactiveCheack)
        {
            deactivate.SetActive(true);
            deactiveCheack = true;
        }
    }
    void UseSkill()
    {
        useSkill.SetActive(false);
        // Setting coolTimeCheck before HackingCheck makes that method's !coolTimeCheck test fail,
        // so it only reports whether a target is near and doesn't call UseSkill again.
        coolTimeCheck = true;
        HackingCheck();
        // A target within 1.5 units chooses hacking and its cooldown even when a live remote bot
        // exists.
        if (!hackingItemBox)
        {
            player.Skill_RemoteBotBomb();
            timeCheck = timeCheckMax;
        }
        else
        {
            player.Skill_RemoteHacking();
            timeCheck = timeCheckHackingMax;
        }
        hackingItemBox = false;
        useSkill.SetActive(true);
        readyActivate.SetActive(false);
        deactivate.SetActive(true);
    }
    void HackingCheck()
    {
        // Cleared first so a search that finds no target reports false.
        hackingItemBox = false;
        // Searches a 1.5-unit sphere around the player; the first ItemBox or Mez collider that
        // passes the checks fires the skill and stops the scan.
        Collider[] colliders = Physics.OverlapSphere(player.transform.position, 1.5f);
        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i].CompareTag("ItemBox") || colliders[i].CompareTag("Mez"))
            {
                hackingItemBox = true;
                if (!coolTimeCheck && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.ArmorBreak
                    && !player.isSkillUse && player.PS != PlayerState.EvadeAttack && skillReady)
                {
                    UseSkill();
                    hackingUse = 1;
                    return;
                }
            }
        }
    }
    /// <summary>
    /// The checks run in order: cooldown, then Sp, then bot presence. Each failure shows its own
    /// warning and returns, unthrottled, unlike the other skill buttons.
    /// </summary>
    public void SkillButton()
    {
        if (Common.GameProgress && Common.GameProgressPlayer && !skillLock && !Common.GamePause && !player.armorBreakCheck)
        {
            hackingUse = 0;
            if (coolTimeCheck)
            {
                UI.BallonTextShow(Localization.Get("SkillUseText01"), 0.7f);
                // "스킬이 쿨다운 중입니다";
                return;
            }
            else if (!skillReady)
            {
                UI.BallonTextShow(Localization.Get("SkillUseText02"), 0.7f);
                // "Sp가 부족합니다";
                return;
            }
            else if (GameObject.FindGameObjectWithTag("RemoteBot") == null)
            {
                // With no bot, the press still succeeds if HackingCheck finds and uses a target;
                // otherwise the no-bot warning shows.
                HackingCheck();
                if (hackingUse == 0)
                {
                    UI.BallonTextShow(Localization.Get("SkillUseText09"), 0.7f);
                    // "리모트 봇이 존재하지 않습니다";
                    return;
                }
            }
            else
            {
                remoteBot = GameObject.FindGameObjectWithTag("RemoteBot").transform;
                rc = remoteBot.GetComponent<RemoteBot_AI_Controller>();
                // A bot with hp 0 or below counts as absent.
                if (rc.hp <= 0)
                {
                    UI.BallonTextShow(Localization.Get("SkillUseText08"), 0.7f);
                    // "리모트 봇이 존재하지 않습니다";
                    return;
                }
                if (!coolTimeCheck && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.ArmorBreak
                && !player.isSkillUse)
                {
                    if (skillReady)
                    {
                        UseSkill();
                    }
                    else
                    {
                        UI.BallonTextShow(Localization.Get("SkillUseText02"), 0.7f);
                        // "Sp가 부족합니다";
                        return;
                    }
                }
            }
        }
    }
}
