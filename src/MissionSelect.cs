/*
 * Shows one of twenty achievement-style missions on a menu card and pays its coin reward once.
 * ResetInfo runs on every enable and picks the branch for missionNumber. That branch reads
 * progress counters from Common, writes a "current / target" label coloured white or red, sets
 * isOk when the target is met, and reads a stored claim flag into isGet. GetReward checks isGet
 * before isOk, so a claimed mission does not pay twice. On payment it stores the flag, rebuilds
 * the card, adds coins, refreshes upgrade prices through the UI and unlocks the matching platform
 * achievement when the game service has a player.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;
using SA.Common.Pattern;
 
public class MissionSelect : MonoBehaviour
{
	/// <summary>
	/// Selects the ResetInfo branch and the achievement ID. A value outside 1 to 20 matches no
	/// branch: the labels stay untouched, isOk and isGet keep their default zero, and GetReward
	/// shows the not-enough caption.
	/// </summary>
	public int missionNumber;
	/// <summary>
	/// Overlay turned on when the goal check fails, and turned off whenever the reward has been
	/// claimed, even if the goal check failed.
	/// </summary>
	public GameObject missionLock;
	/// <summary>
	/// Claimed marker, shown only when the stored claim flag is positive.
	/// </summary>
	public GameObject missionGet;
	public UILabel missionNameLabel;
	public UILabel missionGoalLabel;
	public UILabel missionGoalCoinLabel;
	/// <summary>
	/// Each ResetInfo branch overwrites this with a fixed amount, so any inspector value is
	/// replaced before GetReward adds it to Common.ownCoin.
	/// </summary>
	public int missionGoalCoin;
	/// <summary>
	/// Menu controller that supplies captions, the coin refresh, stat loading and the popups
	/// toggled in UpgradeInstall.
	/// </summary>
	public UI_MainMenu UI;
	
	/// <summary>
	/// Claim flag read from ObscuredPrefs under missionNumberRecord; it is positive once GetReward
	/// has stored 1 for this mission.
	/// </summary>
	int isGet;
	/// <summary>
	/// Set to 1 by ResetInfo when the goal check passes; GetReward pays only if this is positive
	/// and isGet is not.
	/// </summary>
	int isOk;
	/// <summary>
	/// Key such as "Mission_07" for missionNumber 7. It is used both as the localization key for
	/// the mission name and as the stored claim key.
	/// </summary>
	string missionNumberRecord;
	
	/// <summary>
	/// Rebuilds the card on each enable, so counters changed while the menu was hidden appear when
	/// it reopens.
	/// </summary>
	void OnEnable()
	{
		Debug.Log("MissionSelect,OnEnable");
		ResetInfo();
	}
	
	/// <summary>
	/// Every branch follows the same order: build the key, set the name, write the progress and
	/// reward labels, read the claim flag, apply the goal check, then apply the claim check. The
	/// claim check comes last, so a claimed mission hides the lock overlay whatever the goal result
	/// was. The label colour depends only on the goal check.
	/// </summary>
	void ResetInfo()
	{

		if(missionNumber==1)
		{
			// ToString("00") pads to two digits, so 1 gives "Mission_01" and 12 gives
			// "Mission_12".
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// Shows the floor number minus one against the episode maximum; for example, a floor
			// number of 6 shows "5 / max".
			missionGoalLabel.text=((int)Common.stageEpisode1FloorNumber - 1)+" / "+Common.gameEpisode1Max;
			
			missionGoalCoin=8000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			// Unlocking depends only on the episode clear counter being positive, not on the floor
			// count shown in the label.
			if(Common.episode1Clear>0)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
		
			// Runs after the goal check, so a claimed reward hides the lock overlay even when the
			// goal check turned it on.
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}

		}
		
		if(missionNumber==2)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// The label subtracts 101 from the episode 2 floor number; a floor number of 111 shows
			// "10 / max".
			missionGoalLabel.text=((int)Common.stageEpisode2FloorNumber - 101)+" / "+Common.gameEpisode2Max;
			missionGoalCoin=13000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.episode2Clear>0)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;

			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==3)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// The label subtracts 1001 from the challenge level number; a level number of 1011
			// shows "10 / gameChallengeMax".
			missionGoalLabel.text=((int)Common.ChallengeLevelNumber - 1001)+" / "+Common.gameChallengeMax;
			missionGoalCoin=20000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			// Strict comparison against the maximum plus 1000. With gameChallengeMax at 30,
			// ChallengeLevelNumber must reach 1031, which the label shows as "30 / 30".
			if(Common.ChallengeLevelNumber>Common.gameChallengeMax+1000)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==4)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// Missions 4 to 15 compare a plain counter with its target using >=, so reaching the
			// target exactly is enough.
			missionGoalLabel.text=Common.UnLockSecret+" / "+Common.UnLockMaxSecret;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.UnLockSecret>=Common.UnLockMaxSecret)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		
		if(missionNumber==5)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.UnLockFanart+" / "+Common.UnLockMaxFanart;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.UnLockFanart>=Common.UnLockMaxFanart)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==6)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			// The displayed count is clamped here, so a rescue count of 12 against a maximum of 10
			// reads "10 / 10".
			if(Common.rescueNumber>=Common.rescueNumberMax)
			{
				missionGoalLabel.text=Common.rescueNumberMax+" / "+Common.rescueNumberMax;
			}
			
			else
			{
				missionGoalLabel.text=Common.rescueNumber+" / "+Common.rescueNumberMax;
			}
			
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.rescueNumber>=Common.rescueNumberMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==7)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// Same shape as the missions above it: unlocked once the kill counter reaches its
			// maximum, with a 7000 coin reward.
			missionGoalLabel.text=Common.killEnemyNumbers+" / "+Common.killEnemyNumbersMax;
			missionGoalCoin=7000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.killEnemyNumbers>=Common.killEnemyNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==8)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.killBossEnemyNumbers+" / "+Common.killBossEnemyNumbersMax;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.killBossEnemyNumbers>=Common.killBossEnemyNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==9)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.evadeSuccessNumbers+" / "+Common.evadeSuccessNumbersMax;
			missionGoalCoin=6000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.evadeSuccessNumbers>=Common.evadeSuccessNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==10)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.massiveKillSuccessNumbers+" / "+Common.massiveKillSuccessNumbersMax;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.massiveKillSuccessNumbers>=Common.massiveKillSuccessNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==11)
		{
			
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.upgradeSuccessNumbers+" / "+Common.upgradeSuccessNumbersMax;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.upgradeSuccessNumbers >= Common.upgradeSuccessNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==12)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.itemBuyNumbers+" / "+Common.itemBuyNumbersMax;
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.itemBuyNumbers>=Common.itemBuyNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==13)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.costumeBuyNumbers+" / "+Common.costumeBuyNumbersMax;
			missionGoalCoin=8000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.costumeBuyNumbers>=Common.costumeBuyNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			
			}
			
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==14)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			missionGoalLabel.text=Common.itemStorageDesroyNumbers+" / "+Common.itemStorageDesroyNumbersMax;
			missionGoalCoin=7000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.itemStorageDesroyNumbers>=Common.itemStorageDesroyNumbersMax)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==15)
		{
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			// The target is the literal 1 rather than a value from Common, so any staffView of 1
			// or more meets it.
			missionGoalLabel.text=Common.staffView+" / "+1;
			missionGoalCoin=3000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.staffView>=1)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==16)
		{
			// Missions 16 to 20 share this shape, with goals of 10, 20, 40, 60 and 80. Each
			// character's clear level is capped at the goal before the two are summed, so surplus
			// levels on one character cannot make up for the other's shortfall. The target shown
			// is goal*2.
			int goal = 10;
			int missionOwn;
			int missionOwn1;
			int missionOwn2;
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			// Example with goal 10 and clear levels 14 and 7: the label shows 10 + 7 = "17 / 20",
			// and the card stays locked because the second character is below 10.
			if(Common.ChallengeCharacter1ClearLevel >= goal)
				missionOwn1 = goal;
			else
				missionOwn1 = Common.ChallengeCharacter1ClearLevel;
			
			if(Common.ChallengeCharacter2ClearLevel >= goal) 
				missionOwn2 = goal;
			else
				missionOwn2 = Common.ChallengeCharacter2ClearLevel;
			
			missionOwn = missionOwn1 + missionOwn2;
			missionGoalLabel.text= missionOwn+ " / "+(goal*2);
			missionGoalCoin=10000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			// Both characters must reach the goal on their own; the capped sum shows "20 / 20"
			// exactly when this check passes.
			if(Common.ChallengeCharacter1ClearLevel >= goal && Common.ChallengeCharacter2ClearLevel >= goal)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==17)
		{
			// Same capped sum with goal 20 and a 15000 coin reward; a character at level 25 still
			// contributes only 20.
			int goal = 20;
			int missionOwn;
			int missionOwn1;
			int missionOwn2;
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal) 
				missionOwn1 = goal;
			else
				missionOwn1 = Common.ChallengeCharacter1ClearLevel;
			
			if(Common.ChallengeCharacter2ClearLevel >= goal) 
				missionOwn2 = goal;
			else
				missionOwn2 = Common.ChallengeCharacter2ClearLevel;
			
			missionOwn = missionOwn1 + missionOwn2;
			missionGoalLabel.text= missionOwn+ " / "+(goal*2);
			missionGoalCoin=15000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal && Common.ChallengeCharacter2ClearLevel >= goal)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==18)
		{
			// With goal 40, levels 40 and 39 show "79 / 80" and the card stays locked.
			int goal = 40;
			int missionOwn;
			int missionOwn1;
			int missionOwn2;
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal) 
				missionOwn1 = goal;
			else
				missionOwn1 = Common.ChallengeCharacter1ClearLevel;
			
			if(Common.ChallengeCharacter2ClearLevel >= goal) 
				missionOwn2 = goal;
			else
				missionOwn2 = Common.ChallengeCharacter2ClearLevel;
			
			missionOwn = missionOwn1 + missionOwn2;
			missionGoalLabel.text= missionOwn+ " / "+(goal*2);
			missionGoalCoin=15000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal && Common.ChallengeCharacter2ClearLevel >= goal)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==19)
		{
			int goal = 60;
			int missionOwn;
			int missionOwn1;
			int missionOwn2;
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal) 
				missionOwn1 = goal;
			else
				missionOwn1 = Common.ChallengeCharacter1ClearLevel;
			
			if(Common.ChallengeCharacter2ClearLevel >= goal) 
				missionOwn2 = goal;
			else
				missionOwn2 = Common.ChallengeCharacter2ClearLevel;
			
			missionOwn = missionOwn1 + missionOwn2;
			missionGoalLabel.text= missionOwn+ " / "+(goal*2);
			missionGoalCoin=20000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal && Common.ChallengeCharacter2ClearLevel >= goal)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			
			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
		
		if(missionNumber==20)
		{
			// Goal 80 with the largest reward, 25000 coins; the target shown is 160.
			int goal = 80;
			int missionOwn;
			int missionOwn1;
			int missionOwn2;
			missionNumberRecord="Mission_"+missionNumber.ToString("00");
			missionNameLabel.text=Localization.Get(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal) 
				missionOwn1 = goal;
			else
				missionOwn1 = Common.ChallengeCharacter1ClearLevel;
			
			if(Common.ChallengeCharacter2ClearLevel >= goal) 
				missionOwn2 = goal;
			else
				missionOwn2 = Common.ChallengeCharacter2ClearLevel;
			
			missionOwn = missionOwn1 + missionOwn2;
			missionGoalLabel.text= missionOwn+ " / "+(goal*2);
			missionGoalCoin=25000;
			missionGoalCoinLabel.text=missionGoalCoin+" C";
			isGet = ObscuredPrefs.GetInt(missionNumberRecord);
			
			if(Common.ChallengeCharacter1ClearLevel >= goal && Common.ChallengeCharacter2ClearLevel >= goal)
			{
				missionLock.SetActive(false);
				missionGoalLabel.color=Color.white;
				isOk = 1;			}
			else
			{
				missionLock.SetActive(true);
				missionGoalLabel.color=Color.red;
			}
			
			if(isGet>0)
			{
				missionLock.SetActive(false);
				missionGet.SetActive(true);
			}
			else
			{
				missionGet.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Checks three cases in priority order: already claimed, goal met, otherwise goal not yet met.
	/// Each case plays a sound and shows a localized caption.
	/// </summary>
	public void GetReward()
	{
		if(isGet>0)
		{
			MasterAudio.PlaySoundAndForget("UI_Page");
			UI.CaptionShow(Localization.Get("CapAlreadySuccessMission"));
		}
		else if(isOk>0)
		{
			MasterAudio.PlaySoundAndForget("UI_Buy");
			UI.CaptionShow(Localization.Get("CapSuccessMission"));
			// The flag is stored before ResetInfo, so the rebuild reads isGet as 1 and shows the
			// claimed marker. A second press then takes the already-claimed branch instead of
			// paying again.
			ObscuredPrefs.SetInt(missionNumberRecord,1);
			ResetInfo();

			// missionGoalCoin still holds this mission's amount, because ResetInfo just rewrote it
			// with the same fixed figure; for mission 3 this adds 20000.
			Common.ownCoin = Common.ownCoin+missionGoalCoin;
			UI.CoinUpdate();
			
			// Reloads stats and the price labels in the upgrade, armor and shop menus after the
			// coin change.
			UpgradeInstall();
			
			// Needs an object tagged Player with a Player_Controller in the scene, whose animator
			// receives the stat-increase trigger.
			GameObject.FindWithTag("Player").GetComponent<Player_Controller>().anim.SetTrigger("IncreaseStat");
			UI.CharacterUpgradeEffectOn();
			// Runs last, after the coins and the stored flag have been updated.
			GameCenterUnlockAchivment();
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page");
			UI.CaptionShow(Localization.Get("CapEnoughMission"));
		}
	}
	/// <summary>
	/// Maps missionNumber to its achievement ID string and asks UM_GameServiceManager to unlock it.
	/// </summary>
	private void GameCenterUnlockAchivment()
	{
		string achievement = string.Empty;
		switch (missionNumber) {
		case 1:
			achievement = "ACHIEVEMENT_ID_MISSION_01";
			break;
		case 2:
			achievement = "ACHIEVEMENT_ID_MISSION_02";
			break;
		case 3:
			achievement = "ACHIEVEMENT_ID_MISSION_03";
			break;
		case 4:
			achievement = "ACHIEVEMENT_ID_MISSION_04";
			break;
		case 5:
			achievement = "ACHIEVEMENT_ID_MISSION_05";
			break;
		case 6:
			achievement = "ACHIEVEMENT_ID_MISSION_06";
			break;
		case 7:
			achievement = "ACHIEVEMENT_ID_MISSION_07";
			break;
		case 8:
			achievement = "ACHIEVEMENT_ID_MISSION_08";
			break;
		case 9:
			achievement = "ACHIEVEMENT_ID_MISSION_09";
			break;
		case 10:
			achievement = "ACHIEVEMENT_ID_MISSION_10";
			break;
		case 11:
			achievement = "ACHIEVEMENT_ID_MISSION_11";
			break;
		case 12:
			achievement = "ACHIEVEMENT_ID_MISSION_12";
			break;
		case 13:
			achievement = "ACHIEVEMENT_ID_MISSION_13";
			break;
		case 14:
			achievement = "ACHIEVEMENT_ID_MISSION_14";
			break;
		case 15:
			achievement = "ACHIEVEMENT_ID_MISSION_15";
			break;
		case 16:
			achievement = "ACHIEVEMENT_ID_MISSION_16";
			break;
		case 17:
			achievement = "ACHIEVEMENT_ID_MISSION_17";
			break;
		case 18:
			achievement = "ACHIEVEMENT_ID_MISSION_18";
			break;
		case 19:
			achievement = "ACHIEVEMENT_ID_MISSION_19";
			break;
		case 20:
			achievement = "ACHIEVEMENT_ID_MISSION_20";
			break;
		default:
			break;
		}

		// Skipped when the service's player is null, so the achievement is not unlocked by this
		// call in that state.
		if (UM_GameServiceManager.instance.player != null) {
			UM_GameServiceManager.instance.UnlockAchievement (achievement);
		}
	}
	/// <summary>
	/// The three popups are switched on only around the broadcast, because Unity's BroadcastMessage
	/// does not reach inactive objects. They are switched off again right after, so they stay
	/// hidden.
	/// </summary>
	private void UpgradeInstall()
	{
		UI.LoadStat();
		UI.CharacterUpgradeEffectOn();
		
		UI.upgradePopMenu.SetActive(true);
		UI.armorPopMenu.SetActive(true);
		UI.shopPopMenu.SetActive(true);

		// Calls PriceInfoInit on each component under Anchor_Right that defines it.
		// GameObject.Find returns only active objects, so Anchor_Right must be active at this
		// point.
		GameObject.Find("Anchor_Right").BroadcastMessage("PriceInfoInit");
		UI.armorPopMenu.SetActive(false);
		UI.upgradePopMenu.SetActive(false);
		UI.shopPopMenu.SetActive(false);
	}
}
