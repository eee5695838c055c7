/*
 * Decides whether a mission-menu check mark is shown by reloading saved progress into the shared
 * Common statics and tallying missions that are met but not yet taken. Each time the object is
 * enabled, OnEnable zeroes the tally, copies stored values from ObscuredPrefs into Common, then
 * calls ResetInfo, which adjusts isOk once for each key from Mission_01 to Mission_20. The sign of
 * the final tally turns checkSprite on or off. ResetInfo must run after the loads, or it would
 * test stale Common values.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using XInputDotNetPure;

public class MissionHighlight : MonoBehaviour {

	public int missionNumber;

	private int isGet;
	/// <summary>
	/// Net tally: plus one for each mission whose condition holds, minus one for each mission whose
	/// saved key is above zero. It is public, so other code can read it after OnEnable.
	/// </summary>
	public  int isOk;
	private string missionNumberRecord;

	/// <summary>
	/// Must be assigned, because OnEnable calls SetActive on it in every case.
	/// </summary>
	public GameObject checkSprite;

	void OnEnable () {
		// Zeroed first because ResetInfo only adds and subtracts; without this, each re-enable
		// would add onto the previous tally.
		isOk = 0;
		isGet = 0;

		Common.UnLockFanart = ObscuredPrefs.GetInt("UnLockFanart");
		Common.UnLockSecret = ObscuredPrefs.GetInt("UnLockSecret");

		Common.killEnemyNumbers = ObscuredPrefs.GetInt("killEnemyNumbers");
		Common.killBossEnemyNumbers = ObscuredPrefs.GetInt("killBossEnemyNumbers");
		Common.evadeSuccessNumbers = ObscuredPrefs.GetInt("evadeSuccessNumbers");
		Common.itemStorageDesroyNumbers = ObscuredPrefs.GetInt("itemStorageDesroyNumbers");
		Common.upgradeSuccessNumbers = ObscuredPrefs.GetInt("upgradeSuccessNumbers");
		Common.costumeBuyNumbers = ObscuredPrefs.GetInt("costumeBuyNumbers");
		Common.itemBuyNumbers = ObscuredPrefs.GetInt("itemBuyNumbers");
		Common.staffView = ObscuredPrefs.GetInt("staffView");

		// Only the values loaded here are refreshed. rescueNumber, massiveKillSuccessNumbers and
		// both ChallengeCharacter clear levels used in ResetInfo are read from Common as they
		// already stand.
		Common.stageEpisode1FloorNumber = ObscuredPrefs.GetInt("ClearEpisode1FloorNumber");
		Common.stageEpisode2FloorNumber = ObscuredPrefs.GetInt("ClearEpisode2FloorNumber");
		Common.ChallengeLevelNumber = ObscuredPrefs.GetInt("ClearChallengeNumber");
		Common.episode1Clear = ObscuredPrefs.GetInt("ClearEpisode1PopUp");
		Common.episode2Clear = ObscuredPrefs.GetInt("ClearEpisode2PopUp");

		ResetInfo();

		// Example: if missions 1, 2 and 7 are met and only Mission_01 is stored as taken, isOk is
		// 3 - 1 = 2, so the mark shows; a tally of zero or below hides it.
		if (isOk > 0) {
			checkSprite.SetActive(true);
		}

		if (isOk <= 0) {
			checkSprite.SetActive(false);
		}
	}

	/// <summary>
	/// Each block reuses isGet for one key. The met and taken checks are independent, so a mission
	/// that is both met and taken nets zero.
	/// </summary>
	private void ResetInfo(){
		isGet = ObscuredPrefs.GetInt("Mission_01");
		if (Common.episode1Clear > 0) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_02");
		if (Common.episode2Clear > 0) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_03");
		// Uses strict greater-than against gameChallengeMax plus 1000, unlike the other count
		// missions, which use greater-or-equal.
		if (Common.ChallengeLevelNumber > Common.gameChallengeMax + 1000) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_04");
		if (Common.UnLockSecret >= Common.UnLockMaxSecret) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_05");
		if (Common.UnLockFanart >= Common.UnLockMaxFanart) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_06");
		if (Common.rescueNumber >= Common.rescueNumberMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_07");
		if (Common.killEnemyNumbers >= Common.killEnemyNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_08");
		if (Common.killBossEnemyNumbers >= Common.killBossEnemyNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_09");
		if (Common.evadeSuccessNumbers >= Common.evadeSuccessNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_10");
		if (Common.massiveKillSuccessNumbers >= Common.massiveKillSuccessNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_11");
		if (Common.upgradeSuccessNumbers >= Common.upgradeSuccessNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_12");
		if (Common.itemBuyNumbers >= Common.itemBuyNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_13");
		if (Common.costumeBuyNumbers >= Common.costumeBuyNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_14");
		if (Common.itemStorageDesroyNumbers >= Common.itemStorageDesroyNumbersMax) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_15");
		// Met once staffView is at least one.
		if (Common.staffView >= 1) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_16");
		// Missions 16 to 20 require both challenge characters to reach the same clear level, at
		// thresholds 10, 20, 40, 60 and 80. For example, levels 45 and 30 meet missions 16 and 17
		// only.
		if (Common.ChallengeCharacter1ClearLevel >= 10 && Common.ChallengeCharacter2ClearLevel >= 10) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_17");
		if (Common.ChallengeCharacter1ClearLevel >= 20 && Common.ChallengeCharacter2ClearLevel >= 20) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_18");
		if (Common.ChallengeCharacter1ClearLevel >= 40 && Common.ChallengeCharacter2ClearLevel >= 40) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_19");
		if (Common.ChallengeCharacter1ClearLevel >= 60 && Common.ChallengeCharacter2ClearLevel >= 60) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}

		isGet = ObscuredPrefs.GetInt("Mission_20");
		if (Common.ChallengeCharacter1ClearLevel >= 80 && Common.ChallengeCharacter2ClearLevel >= 80) {
			isOk += 1;
		}
		if (isGet > 0) {
			isOk -= 1;
		}
	}
}
