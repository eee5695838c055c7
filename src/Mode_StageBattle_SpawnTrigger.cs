/*
 * Starts combat in one stage zone when the player first enters its trigger. It closes the stage's
 * door and records spawnNumber as Common.stageBattleZoneNumber, which Mode_StageBattle compares
 * with stageZoneMax. It then has EnemySpawn spawn the zone's enemies and boss, and it can switch
 * on the dark lighting set.
 */
using UnityEngine;

public class Mode_StageBattle_SpawnTrigger : MonoBehaviour {
    
    GameObject StageInfo;
    Mode_StageBattle StageBattleInfo;
    EnemySpawn ES;
    public int spawnNumber;
    public bool isBossRoom;
    bool spawnIntoCheck;
    public float darkChangeTime;
    public bool darkArea;
	void Start () {
        StageInfo = GameObject.Find("StageBattle_Mode");
        ES = GameObject.Find("EnemySpawn").GetComponent<EnemySpawn>();
        StageBattleInfo = StageInfo.GetComponent<Mode_StageBattle>();
	}

    /// <summary>
    /// spawnIntoCheck limits this to the first player entry; any object tagged RemoteBot is
    /// destroyed before the door closes and the zone starts.
    /// </summary>
    void OnTriggerEnter(Collider Get)
    {
        if(Get.CompareTag("Player") && !spawnIntoCheck)
        {
            if (GameObject.FindWithTag("RemoteBot") != null)
            {
                RemoteBot_AI_Controller remoteBot = GameObject.FindWithTag("RemoteBot").GetComponent<RemoteBot_AI_Controller>();
                remoteBot.DestroyImmediately();
            }
            StageBattleInfo.door.SetActive(true);
            spawnIntoCheck = true;
            Common.stageBattleZoneNumber = spawnNumber;
            ES.StageBattleEnemySpawnInit();
            if (isBossRoom)
            {
                ES.StageBattleBossSpawn();
            }
            if (darkArea) {
                GameModeSelect gm = GameObject.Find("GameModeSelect").GetComponent<GameModeSelect>();
                gm.mode_StageLightSet.SetActive(true);
                // The light set receives this zone's darkChangeTime right after it is activated.
                gm.mode_StageLightSet.GetComponent<Mode_StageLightSet>().changeTime = darkChangeTime;
            }

        }
    }
}
