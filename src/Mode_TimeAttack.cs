/*
 * Runs a timed round. The player loses when the countdown reaches zero and wins when the enemy
 * count reaches zero. Start resets shared game state and fills the labels. Each fixed step while
 * Common.GameProgress is true, the timer and the enemy count are checked. A boss spawns once when
 * half the enemies remain. GameEnd acts only on its first call.
 */
using UnityEngine;
using System.Collections;

public class Mode_TimeAttack : MonoBehaviour {

	public float timeAttackMaxSetting = 10f;

	public GameObject UI_TimeAttack;

	public UILabel time_timeRemind;
	public UILabel time_EnemyRemind;
	public UILabel time_ClearObjective;

	private float timeAttackMax;

	private UI_Controller UI;

	public EnemySpawn enemySpawn;
	public float time_enemyStrenth = 1;
	public string clearSubject;

	private Player_Controller player;

	/// <summary>
	/// The enemy count the label last showed. It moves one step toward Common.enemyCountCheck per
	/// fixed step, so a drop of several enemies shows over several steps.
	/// </summary>
	private int isEnemyAmountCheckEnter;
	private int bossAppearEnemyNumber;

	private TweenAlpha enemyRemindAlpha;
	private TweenPosition enemyRemindPosition;
	private bool remindTimeCheck;

	private bool gameEndCheck;
	private bool bossAppearCheck;
	
	public void Start () {
		Common.currentWave = 1;
		Common.enemyStrengthIncrease = time_enemyStrenth;
		timeAttackMax = timeAttackMaxSetting;
		UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player_Controller> ();
		time_ClearObjective.text = clearSubject;
		time_timeRemind.text = string.Format ("{0:N0}", timeAttackMax);
		time_EnemyRemind.text = string.Format ("{0:N0}", enemySpawn.maxEnemyAmount1);
		UI_TimeAttack.SetActive (true);

		isEnemyAmountCheckEnter = enemySpawn.maxEnemyAmount1;
		// Truncates the half: 30 gives 15, and 25 gives 12.
		bossAppearEnemyNumber = (int)(isEnemyAmountCheckEnter * 0.5f);

		enemyRemindAlpha = time_EnemyRemind.GetComponent<TweenAlpha> ();
		enemyRemindPosition = time_EnemyRemind.GetComponent<TweenPosition> ();
	}
	
	void FixedUpdate () {
		if (Common.GameProgress == true) {
			TimeCheckRun();

			EnemyAmountCheck();
		}
	}

	void TimeCheckRun() {
		timeAttackMax -= Time.fixedDeltaTime;
	
		//time
		if (timeAttackMax <= 20) {
			time_timeRemind.color = Color.red;
			if (remindTimeCheck == false) {
				UI.OperatorBallonShow(Localization.Get ("TimeRemindOperatorText"), 3f);
				time_timeRemind.GetComponent<TweenAlpha>().enabled = true;
				remindTimeCheck = true;
			}
		}
		
		if (timeAttackMax > 0) {
			// N0 rounds to a whole number, so 0.4 s remaining shows "0".
			time_timeRemind.text = string.Format ("{0:N0}", timeAttackMax);
		
		} else {
			timeAttackMax = 0;
			time_timeRemind.text = string.Format ("{0:N0}", timeAttackMax);
			// This is started on every step once time is up, so GameEnd's flag keeps only the
			// first call.
			StartCoroutine(GameEnd("gameOver"));
		}
	}

	void EnemyAmountCheck() {
		if (isEnemyAmountCheckEnter != Common.enemyCountCheck) {
			if (Common.enemyCountCheck <= bossAppearEnemyNumber) {
				if (bossAppearCheck == false){
					bossAppearCheck = true;
					enemySpawn.BossSpawn ();
					// The increment cancels the decrement below, so the step that spawns the boss
					// leaves the tracked count unchanged.
					isEnemyAmountCheckEnter ++;
				}
			}

			if (Common.enemyCountCheck <= 10) {
				time_EnemyRemind.color = Color.red;
			}
			enemyRemindAlpha.ResetToBeginning();
			enemyRemindPosition.ResetToBeginning();
			time_EnemyRemind.text = string.Format ("{0:N0}", Common.enemyCountCheck);
			enemyRemindAlpha.PlayForward();
			enemyRemindPosition.PlayForward();

			if (Common.enemyCountCheck <= 0) {
				StartCoroutine(GameEnd("gameWin"));
			}

			isEnemyAmountCheckEnter --;
		}
	}

	IEnumerator GameEnd(string type) {
		// The shared flag means whichever of win or loss comes first is the only outcome.
		// GameProgress turns false 0.1 s later.
		if (gameEndCheck == false) {
			gameEndCheck = true;
			yield return new WaitForSeconds(0.1f);
			Common.GameProgress = false;
			//game over
			if (type == "gameOver") {
				player.playerGameEnd ();
				player.Die ();
				UI.TimeOut ();
				//game win
			} else if (type == "gameWin") {
				player.playerGameEnd ();
				UI.GameWin ();
			}
		} 
	}

}
