/*
 * Runs a wave-based mode in which every enemy must be killed. Start seeds Common.currentWave and
 * the enemy strength and fills the wave, remaining-enemy and objective labels. Update then watches
 * Common.enemyCountCheck while Common.GameProgress is true. When the count reaches zero before the
 * last wave, progress is paused and a strength warning is shown. After five seconds EnemySpawnInit
 * and WaveIncrease resume spawning, advance the wave and raise Common.enemyStrengthIncrease.
 * Reaching the last wave spawns a boss, and clearing that wave, or a one-wave stage whose boss
 * FisrtBossCheck schedules, ends the game as a win through GameEnd.
 */
using UnityEngine;
using System.Collections;

public class Mode_KillAllWave : MonoBehaviour {
    public GameObject UI_KillAllWave;
    public UILabel kill_Wave;
    public UILabel kill_EnemyRemind;
    public UILabel kill_ClearObjective;
    UI_Controller UI;
    public EnemySpawn enemySpawn;
    public string clearSubject;
    public int kill_CurrentWave = 1;
    public int kill_MaxWave; //킬올모드 타겟 웨이브
    /// <summary>
    /// Per-wave multiplier that WaveIncrease applies cumulatively; values of 1 or less keep the
    /// running multiplier at 1.
    /// </summary>
    public float kill_WaveEnemyStrengthIncrease = 1; //킬올모드 웨이브 변경시 적 강화 배율
    public GameObject enemyStrengthIncreaseWarning;
    /// <summary>
    /// Base strength; Common.enemyStrengthIncrease is set to this times the running multiplier.
    /// </summary>
    public float kill_enemyStrenth; //킬올모드 적 강화
    Player_Controller player;


    /// <summary>
    /// Last enemy count the remaining-enemy label was refreshed for. EnemyAmountCheck steps it down
    /// by one each frame it differs from Common.enemyCountCheck, and each boss spawn steps it up by
    /// one.
    /// </summary>
    int isEnemyAmountCheckEnter;
    private TweenAlpha enemyRemindAlpha;
    private TweenPosition enemyRemindPosition;

    private TweenAlpha waveAlpha;
    private TweenPosition wavePosition;

    bool firstBoss;
    bool lastWave;

    float increaseStrengthNumber;

    /// <summary>
    /// Set once a win is started, so GameEnd calls started in later frames stop at their first
    /// line.
    /// </summary>
    bool gameEndCheck;
    // Use this for initialization
    public void Start() {
        Common.currentWave = 1;
        Common.enemyStrengthIncrease = kill_enemyStrenth;
        increaseStrengthNumber = 1;
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        kill_ClearObjective.text = clearSubject;
        kill_Wave.text = string.Format("{0:N0}/{1:N0}", kill_CurrentWave, kill_MaxWave);
        // The label and the tracked count start from maxEnemyAmount1, while the red warning below
        // tests maxEnemyAmount.
        kill_EnemyRemind.text = string.Format("{0:N0}", enemySpawn.maxEnemyAmount1);
        enemyStrengthIncreaseWarning.SetActive(false);
        if (enemySpawn.maxEnemyAmount <= 5) {
            kill_EnemyRemind.color = Color.red;
        }
        if (kill_CurrentWave >= kill_MaxWave) {
            kill_Wave.color = Color.red;
        }
        UI_KillAllWave.SetActive(true);

        isEnemyAmountCheckEnter = enemySpawn.maxEnemyAmount1;
        enemyRemindAlpha = kill_EnemyRemind.GetComponent<TweenAlpha>();
        enemyRemindPosition = kill_EnemyRemind.GetComponent<TweenPosition>();

        waveAlpha = kill_Wave.GetComponent<TweenAlpha>();
        wavePosition = kill_Wave.GetComponent<TweenPosition>();
    }

    // Update is called once per frame
    void Update() {
        if (Common.GameProgress == true) {
            EnemyAmountCheck();
            FisrtBossCheck();
        }
    }

    /// <summary>
    /// Only for a one-wave stage; the firstBoss flag makes the two-second boss call happen once,
    /// since Update runs this every frame.
    /// </summary>
    void FisrtBossCheck() {
        if (!firstBoss) {
            if (kill_MaxWave == 1) {
                float time = 2;
                Invoke("CallBoss", time);
                firstBoss = true;
            }
        }
    }
    void CallBoss() {
        enemySpawn.BossSpawn();
        isEnemyAmountCheckEnter++;
    }

    public void WaveIncrease() {
        kill_CurrentWave++;
        Common.currentWave++;
        enemySpawn.SpawnEnemyListChange();
        // Resets the tracked count to the new wave size, so the next mismatch with
        // Common.enemyCountCheck refreshes the label again.
        isEnemyAmountCheckEnter = enemySpawn.maxEnemyAmount;
        // Tweens are rewound before the text changes and replayed after it, so each new count
        // animates from its start.
        enemyRemindAlpha.ResetToBeginning();
        enemyRemindPosition.ResetToBeginning();



        kill_EnemyRemind.text = string.Format("{0:N0}", Common.enemyCountCheck);
        enemyRemindAlpha.PlayForward();
        enemyRemindPosition.PlayForward();
        if (Common.enemyCountCheck <= 5) {
            kill_EnemyRemind.color = Color.red;
        } else if (Common.enemyCountCheck > 5) {
            kill_EnemyRemind.color = Color.white;
            kill_EnemyRemind.fontSize = 47;
        }

        // Example with kill_WaveEnemyStrengthIncrease 1.2 and kill_enemyStrenth 2: wave 2 gives a
        // multiplier of 1.2 and strength 2.4, and wave 3 gives 1.44 and 2.88. A factor of 1 or
        // less keeps strength at 2.
        if (kill_CurrentWave < kill_MaxWave) {
            if (kill_CurrentWave == 1) {
                increaseStrengthNumber = 1f;
            } else if (kill_WaveEnemyStrengthIncrease > 1f) {
                increaseStrengthNumber = increaseStrengthNumber * kill_WaveEnemyStrengthIncrease;
            } else {
                increaseStrengthNumber = 1f;
            }
            Common.enemyStrengthIncrease = increaseStrengthNumber * kill_enemyStrenth;
            waveAlpha.ResetToBeginning();
            wavePosition.ResetToBeginning();
            kill_Wave.text = string.Format("{0:N0}/{1:N0}", kill_CurrentWave, kill_MaxWave);
            waveAlpha.PlayForward();
            wavePosition.PlayForward();

            // Random.Range with int bounds excludes 3, so exactly one of the three operator lines
            // is shown.
            int randomNumber = Random.Range(0, 3);
            if (randomNumber == 0) {
                UI.OperatorBallonShow(Localization.Get("WaveClearOperatorText01"), 2);
            } if (randomNumber == 1) {
                UI.OperatorBallonShow(Localization.Get("WaveClearOperatorText02"), 2);
            } if (randomNumber == 2) {
                UI.OperatorBallonShow(Localization.Get("WaveClearOperatorText03"), 2);
            }
        } else if (kill_CurrentWave >= kill_MaxWave) {
            UI.OperatorBallonShow(Localization.Get("WaveClearOperatorText04"), 2);
            enemySpawn.BossSpawn();
            isEnemyAmountCheckEnter++;
            Common.enemyStrengthIncrease = 1;
            if (kill_WaveEnemyStrengthIncrease > 1f) {
                increaseStrengthNumber = increaseStrengthNumber * kill_WaveEnemyStrengthIncrease;
            } else {
                increaseStrengthNumber = 1f;
            }
            Common.enemyStrengthIncrease = increaseStrengthNumber * kill_enemyStrenth;
            Debug.Log(Common.enemyStrengthIncrease);
            kill_Wave.color = Color.red;
            kill_Wave.text = string.Format("{0:N0}/{1:N0}", kill_CurrentWave, kill_MaxWave);
            lastWave = true;
        }
    }

    void EnemyAmountCheck() {
        // Runs only while the tracked and live counts differ. Because the tracked value moves by
        // one per frame, a drop of three enemies refreshes the label over three frames.
        if (isEnemyAmountCheckEnter != Common.enemyCountCheck) {
            if (Common.enemyCountCheck <= 5) {
                kill_EnemyRemind.color = Color.red;
            } else if (Common.enemyCountCheck > 5) {
                kill_EnemyRemind.color = Color.white;
                kill_EnemyRemind.fontSize = 47;
            }
            enemyRemindAlpha.ResetToBeginning();
            enemyRemindPosition.ResetToBeginning();
            kill_EnemyRemind.text = string.Format("{0:N0}", Common.enemyCountCheck);
            enemyRemindAlpha.PlayForward();
            enemyRemindPosition.PlayForward();
            if (Common.enemyCountCheck <= 0) {
                if (kill_CurrentWave == kill_MaxWave) {
                    // StartCoroutine runs GameEnd up to its first yield at once, so the check
                    // there still sees gameEndCheck as false. Setting it right after makes the
                    // repeated calls from later frames stop immediately; these repeat because the
                    // count stays at zero and the return skips the decrement.
                    StartCoroutine(GameEnd("gameWin"));
                    gameEndCheck = true;
                    return;
                } else if (!lastWave) {
                    // Clearing GameProgress stops Update from rechecking the zero count during the
                    // five-second pause; EnemySpawnInit sets it back.
                    Common.GameProgress = false;
                    StartCoroutine("EnemyStrengthWarningActive");
                    Invoke("EnemySpawnInit", 5f);
                    Invoke("WaveIncrease", 5f);
                    
                } else if (lastWave) {
                    StartCoroutine(GameEnd("gameWin"));
                    gameEndCheck = true;
                }
            }
            isEnemyAmountCheckEnter--;
        }
    }

    IEnumerator EnemyStrengthWarningActive() {
        yield return new WaitForSeconds(0.5f);
        enemyStrengthIncreaseWarning.SetActive(true);
    }

    void EnemySpawnInit() {
        Common.GameProgress = true;
        enemySpawn.EnemySpawnInit();
        StartCoroutine("EnemyStrengthWarningOff");
    }
    /// <summary>
    /// Slides the warning back out, hides it after half a second, then restarts its forward tween.
    /// </summary>
    IEnumerator EnemyStrengthWarningOff() {
        enemyStrengthIncreaseWarning.GetComponent<TweenPosition>().PlayReverse();
        yield return new WaitForSeconds(0.5f);
        enemyStrengthIncreaseWarning.SetActive(false);
        enemyStrengthIncreaseWarning.GetComponent<TweenPosition>().PlayForward();
    }

    /// <summary>
    /// The 0.1 second wait comes before GameProgress is cleared and the player and UI are told
    /// which way the game ended.
    /// </summary>
    IEnumerator GameEnd(string type) {
        if (gameEndCheck) yield break;
        yield return new WaitForSeconds(0.1f);
        Common.GameProgress = false;
        if (type == "gameOver") {
            player.playerGameEnd();
            UI.GameOver();
        } else if (type == "gameWin") {
            player.playerGameEnd();
            UI.GameWin();
        }
    }
}
