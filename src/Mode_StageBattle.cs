/*
 * Drives a zone-by-zone stage. Start resets the zone number and enemy strength, hides the door and
 * sets up the play-time label, and FixedUpdate then runs EnemyAmountCheck every physics step. In
 * time-attack mode the timer counts down from timeAttackMaxTime and ends the game as a timeout at
 * zero; otherwise it counts up. Once a spawn trigger sets Common.stageBattleZoneNumber, a zero
 * enemy count opens the door and announces the clear, and clearing zone stageZoneMax ends the game
 * as a win through GameEnd.
 */
using UnityEngine;
using System.Collections;
using System;

public class Mode_StageBattle : MonoBehaviour {

    public GameObject UI_StageBattlePlayTime;
    public UILabel stageBattlePlayTimeText;
    public UILabel stageBattle_ClearObjective;
    public string clearSubject;
    UI_Controller UI;
    Player_Controller player;

    /// <summary>
    /// Play time: remaining time in time-attack mode, elapsed time otherwise.
    /// </summary>
    TimeSpan t;
    float increaseStrengthNumber;
    
    public int stageZoneMax;
    public GameObject door;
    public float enemyStrenth = 1.0f;
    public bool timeAttackMode;
    public float timeAttackMaxTime;
    bool remindTimeCheck; //타임어택모드 타임어택 경고
    /// <summary>
    /// Keeps a zone's clear from repeating. It stays true until the enemy count is back at one or
    /// more, so a newly entered zone is not cleared before its enemies are counted.
    /// </summary>
    bool zoneClearCheck;

    bool gameEndCheck;
    // Use this for initialization
    public void Start() {
        stageBattle_ClearObjective.text = clearSubject;
        Common.stageBattleZoneNumber = 0;
        Common.enemyStrengthIncrease = enemyStrenth;
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
        door = GameObject.Find("Door");
        door.SetActive(false);
        if (timeAttackMode) {
            t = TimeSpan.FromSeconds(timeAttackMaxTime);
            UI_StageBattlePlayTime.SetActive(true);
            // The third field is Milliseconds times 0.01 printed with two digits, so 65.43 seconds
            // shows as 01:05:04.
            stageBattlePlayTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", t.Minutes, t.Seconds, t.Milliseconds * 0.01);
        } else {
            stageBattlePlayTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", t.Minutes, t.Seconds, t.Milliseconds * 0.01);
        }
    }
    void EnemyAmountCheck() {
        if (Common.GameProgress == true) {
            if (timeAttackMode) {
                if (Common.GameProgressPlayer == true && Common.GameProgress) {
                    // This runs from FixedUpdate, where Time.deltaTime is the fixed step, so the
                    // timer moves once per physics tick, and only while the player is also active.
                    t -= TimeSpan.FromSeconds(Time.deltaTime);
                    stageBattlePlayTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", t.Minutes, t.Seconds, t.Milliseconds * 0.01);
                }
                if (t.TotalSeconds <= 20) {
                    stageBattlePlayTimeText.color = Color.red;
                    // The operator warning and blinking start once; the red colour is reapplied
                    // each tick while 20 seconds or less remain.
                    if (!remindTimeCheck) {
                        UI.OperatorBallonShow(Localization.Get("TimeRemindOperatorText"), 3);
                        stageBattlePlayTimeText.GetComponent<TweenAlpha>().enabled = true;
                        remindTimeCheck = true;
                    } 
                }
                // t can pass below zero, so zeros are written directly. This repeats each tick
                // until GameEnd clears GameProgress, and gameEndCheck keeps it to one ending.
                if (t.TotalSeconds <= 0) {
                    stageBattlePlayTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", 0, 0, 0);
                    StartCoroutine(GameEnd("gameOver"));
                }
            } else {
                t += TimeSpan.FromSeconds(Time.deltaTime);
                stageBattlePlayTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", t.Minutes, t.Seconds, t.Milliseconds * 0.01);
            }
        }
        // Zone 0 means no spawn trigger has been entered, so no clear is checked yet.
        if (Common.stageBattleZoneNumber > 0) {
            if (Common.enemyCountCheck <= 0 && !zoneClearCheck) {
                door.SetActive(false);
                if (Common.stageBattleZoneNumber != stageZoneMax) {
                    UI.ZoneClear();
                    // Above 60 HP one of two lines is picked at random; otherwise the third line
                    // is shown.
                    if (player.playerHp > 60) {
                        int randomNumber = UnityEngine.Random.Range(0, 2);
                        if (randomNumber == 0) {
                            UI.OperatorBallonShow(Localization.Get("ZoneClearOperatorText01"), 3.5f);
                        }
                        if (randomNumber == 1) {
                            UI.OperatorBallonShow(Localization.Get("ZoneClearOperatorText02"), 3.5f);
                        }
                    } else {
                        UI.OperatorBallonShow(Localization.Get("ZoneClearOperatorText03"), 3.5f);
                    }
                }
                zoneClearCheck = true;
                if (Common.stageBattleZoneNumber == stageZoneMax) {
                    StartCoroutine(GameEnd("gameWin"));
                }
            } else if (Common.enemyCountCheck >= 1 && zoneClearCheck) {
                zoneClearCheck = false;
            }
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so at timeScale 0.3 the 0.3 second wait lasts about one
    /// real second before normal speed returns.
    /// </summary>
    IEnumerator GameEndSlow() {
        UI.SkillCameraStart("BattleEndZoom_01_Animation", 0.3f);
        Time.timeScale = 0.3F;
        Common.GameProgressPlayer = false;
        yield return new WaitForSeconds(0.3f);
        Time.timeScale = 1;
    }

    IEnumerator GameEnd(string type) {
        if (gameEndCheck) yield break;
        // Set before the yield, so any call started during the 0.1 second wait stops at the first
        // line.
        gameEndCheck = true;
        yield return new WaitForSeconds(0.1f);
        Common.GameProgress = false;
        if (type == "gameOver") {
            player.playerGameEnd();
            if (timeAttackMode) {
                player.Die();
                UI.TimeOut();
            } else {
                UI.GameOver();
            }
        } else if (type == "gameWin") {
            player.playerGameEnd();
            UI.GameWin();
        }
    }
    void FixedUpdate() {
        EnemyAmountCheck();
    }
}
