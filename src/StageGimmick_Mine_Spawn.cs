/*
 * Every half second while the game runs, tries to place one mine at a random spot, and stops after
 * 20 spawns.
 */
using UnityEngine;

public class StageGimmick_Mine_Spawn : MonoBehaviour
{
    float mineSpawnTime;
    public int mineCount;

    Vector3 spawnPoint;

    // Use this for initialization
    void Start()
    {
        mineSpawnTime = 0.5f;
        InvokeRepeating("MineSpawn", 0, mineSpawnTime);
    }

    void MineSpawn()
    {
        if (Common.GameProgress == true && mineCount < 20)
        {
            // x and z come from separate random draws, each scaled by 15, so points fall in a 30
            // by 30 square around the world origin at height 0.
            spawnPoint = new Vector3(Random.insideUnitSphere.x * 15f, 0, Random.insideUnitSphere.z * 15f);

            Collider[] hitObject = Physics.OverlapSphere(spawnPoint, 1f);
            foreach (Collider hit in hitObject)
            {
                if (hit.CompareTag("Mine"))
                {
                    // A mine within one unit cancels this attempt until the next tick.
                    return;
                }
            }
            PoolBoss.SpawnInPool("StageGimmick_MineObject_01_Prefab", spawnPoint, Quaternion.identity);
            mineCount++;
        }
        else
        {
            return;
        }
    }
}
