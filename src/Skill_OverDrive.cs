/*
 * Drives the overdrive skill button. Each physics step, until the skill is locked or used,
 * ActivateCheck compares the player's Sp with the spend cost and swaps the ready and deactivated
 * icons. During armor break it shows the deactivated icon once. SkillButton checks game and player
 * state, fires player.Skill_OverDrive, then sets overDriveUse and coolTimeCheck. Nothing in this
 * class clears either flag, so after one use the icons stop refreshing and the button does
 * nothing.
 */
using UnityEngine;

public class Skill_OverDrive : MonoBehaviour {
    Player_Controller player;

    public GameObject deactivate;
    public GameObject readyActivate;
    public GameObject useSkill;

    float skillSpentSp;

    // Use this for initialization
    void Start() {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        // The cost is read once, so later changes to Common_CharacterDB don't affect this
        // instance.
        skillSpentSp = Common_CharacterDB.playerSkillOverDriveSpendSp;
        deactivate.SetActive(false);
        readyActivate.SetActive(false);
        useSkill.SetActive(false);
        coolTimeShow.text = " ";
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    float timeCheckMax;

    public UILabel coolTimeShow;
    UI_Controller UI;
    bool deactiveCheack;

    bool skillLock;
    public GameObject skillLockPanel;
    public void SkillLock()
    {
        skillLock = true;
        skillLockPanel.SetActive(true);
    }

    bool skillReady;
    bool overDriveUse;
    void FixedUpdate()
    {
        if (!skillLock && !overDriveUse)
        {
            ActivateCheck();
        }
    }
    void ActivateCheck()
    {
        if (!player.armorBreakCheck)
        {
            if (player.playerSp >= skillSpentSp)
            {
                deactiveCheack = false;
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
        else if( player.armorBreakCheck && !deactiveCheack)
        {
            deactivate.SetActive(true);
            deactiveCheack = true;
        }
    }

    bool coolTimeCheck;
    bool messageCheck;
    /// <summary>
    /// Re-enables warnings; with the 0.7 s Invoke, a warning appears at most once per 0.7 s.
    /// </summary>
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
                // Blocks the skill while evading, hit-stunned, armor-broken, in any of the three
                // attack states or using another skill.
                if (!coolTimeCheck && player.PS != PlayerState.Evade && player.PS != PlayerState.HitStuck && player.PS != PlayerState.ArmorBreak
                && player.PS != PlayerState.Attack1 && player.PS != PlayerState.Attack2 && player.PS != PlayerState.Attack3 && !player.isSkillUse && !player.isSkillUse)
                {
                    if (skillReady)
                    {
                        // Deactivating then activating useSkill makes its objects go through
                        // enable again, even if it was already active.
                        useSkill.SetActive(false);
                        player.Skill_OverDrive();
                        useSkill.SetActive(true);
                        readyActivate.SetActive(false);
                        deactivate.SetActive(true);
                        coolTimeCheck = true;
                        overDriveUse = true;
                    }
                    else
                    {
                        if (!messageCheck)
                        {
                            // Drops any pending reset so only one timer controls messageCheck.
                            CancelInvoke("MessageCheckOn");
                            UI.BallonTextShow(Localization.Get("SkillUseText02"), 0.7f);
                            // "Sp가 부족합니다";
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
