/*
 * Runs a breakable item box that drops pickups when it is destroyed by hits or opened by a hacking
 * result. Hit lowers a five-point health pool and calls OpenBox at zero, HackingSuccess drops a
 * fixed bundle, and HackingFail drops nothing; all three then remove the box. Removal returns the
 * box to PoolBoss if a KillAllWave_Mode or TimeAttack_Mode object existed at Start, and otherwise
 * only deactivates it. OnEnable refills health, so a reused box starts fresh.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine;

public class ItemBox : MonoBehaviour
{
    private string objectName;
    private float maxHp;
    private float hp;
    private UI_Controller UI;
    private bool useObjectPool;
    public Player_Controller player;

    private void OnEnable()
    {
        hp = 5f;
        maxHp = hp;
    }

    private void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        objectName = Localization.Get("ItemboxName");
        hp = 5f;
        maxHp = hp;
        if (GameObject.Find("KillAllWave_Mode") != null || GameObject.Find("TimeAttack_Mode") != null)
            useObjectPool = true;

        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    public void Hit(float power)
    {
        var generatePoint =
            new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);
        PoolBoss.SpawnInPool("Eff_HitCircle_01_Prefab", generatePoint, Quaternion.identity);
        // Damage is truncated to an integer, so a power of 2.7 removes 2. With 5 health, hits of 2
        // take it to 3, 1 and −1, and the third hit opens the box.
        hp -= (int) power;
        UI.EnemyHpUIUpdate(objectName, hp, maxHp);

        if (hp <= 0)
        {
            hp = 0;

            // OpenBox runs before removal, so the drops spawn at the box's current position.
            OpenBox();
            if (useObjectPool)
                PoolBoss.Despawn(transform);
            else
                gameObject.SetActive(false);
        }
    }

    public void HackingSuccess()
    {
        var generatePoint =
            new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
        PoolBoss.SpawnInPool("Eff_RemoteHacking_01_Prefab", generatePoint,
            Quaternion.Euler(-90f, 0f, 0f));

        // The bound is drawn again on every check, so the first ten passes always run and the loop
        // stops somewhere between 10 and 19 coins.
        for (var i = 0; i < Random.Range(10, 20); i++)
            PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);

        PoolBoss.SpawnInPool("Item_PowerUp_01_Prefab", transform.position, Quaternion.identity);
        PoolBoss.SpawnInPool("Item_SpeedUp_01_Prefab", transform.position, Quaternion.identity);
        PoolBoss.SpawnInPool("Item_SpUp_01_Prefab", transform.position, Quaternion.identity);
        PoolBoss.SpawnInPool("Item_HpUp_01_Prefab", transform.position, Quaternion.identity);

        if (useObjectPool)
            PoolBoss.Despawn(transform);
        else
            gameObject.SetActive(false);
    }

    public void HackingFail()
    {
        var generatePoint =
            new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
        PoolBoss.SpawnInPool("Eff_RemoteHacking_01_Prefab", generatePoint,
            Quaternion.Euler(-90f, 0f, 0f));

        if (useObjectPool)
            PoolBoss.Despawn(transform);
        else
            gameObject.SetActive(false);
    }

    private void OpenBox()
    {
        // The shared destroyed-box count stops at its maximum.
        if (Common.itemStorageDesroyNumbers < Common.itemStorageDesroyNumbersMax)
            Common.itemStorageDesroyNumbers += 1;

        var generatePoint =
            new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);
        PoolBoss.SpawnInPool("Eff_SmallBomb_01_Prefab", generatePoint, Quaternion.Euler(-90f, 0f, 0f));

        // Random.Range with integers excludes the top value, so this is 0 or 1. Half the boxes
        // roll an item, and the other half give 3 to 6 coins through the same re-drawn loop bound.
        var ItemDropChance = Random.Range(0, 2);

        if (ItemDropChance == 0)
        {
            var ItemPick = 0;

            // At or below 40 percent health (40 of 100), a 2-in-5 roll forces the health pick;
            // otherwise the pick is uniform over four. This gives health a 0.4 + 0.6 × 0.25 = 0.55
            // chance.
            var hpCheck = player.playerMaxHp * 0.4f;
            if (player.playerHp <= hpCheck)
            {
                var hpRandom = Random.Range(0, 5);
                if (hpRandom >= 3)
                    ItemPick = 3;
                else
                    ItemPick = Random.Range(0, 4);
            }
            else
            {
                ItemPick = Random.Range(0, 4);
            }


            if (ItemPick == 0)
                PoolBoss.SpawnInPool("Item_PowerUp_01_Prefab", transform.position, Quaternion.identity);
            if (ItemPick == 1)
                PoolBoss.SpawnInPool("Item_SpeedUp_01_Prefab", transform.position, Quaternion.identity);
            if (ItemPick == 2)
            {
                // When SP is already full, the SP pickup is swapped for power, speed or a few
                // coins, one third each; the health pick below follows the same rule.
                if (player.playerSp == player.playerMaxSp)
                {
                    var item2Check = Random.Range(0, 3);
                    if (item2Check == 0)
                        PoolBoss.SpawnInPool("Item_PowerUp_01_Prefab", transform.position,
                            Quaternion.identity);
                    if (item2Check == 1)
                        PoolBoss.SpawnInPool("Item_SpeedUp_01_Prefab", transform.position,
                            Quaternion.identity);

                    if (item2Check == 2)
                        for (var i = 0; i < Random.Range(3, 7); i++)
                            PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);
                }
                else
                {
                    PoolBoss.SpawnInPool("Item_SpUp_01_Prefab", transform.position, Quaternion.identity);
                }
            }

            if (ItemPick == 3)
            {
                if (player.playerHp == player.playerMaxHp)
                {
                    var item3Check = Random.Range(0, 3);
                    if (item3Check == 0)
                        PoolBoss.SpawnInPool("Item_PowerUp_01_Prefab", transform.position,
                            Quaternion.identity);
                    if (item3Check == 1)
                        PoolBoss.SpawnInPool("Item_SpeedUp_01_Prefab", transform.position,
                            Quaternion.identity);

                    if (item3Check == 2)
                        for (var i = 0; i < Random.Range(3, 7); i++)
                            PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);
                }
                else
                {
                    PoolBoss.SpawnInPool("Item_HpUp_01_Prefab", transform.position, Quaternion.identity);
                }
            }
        }

        if (ItemDropChance > 0)
            for (var i = 0; i < Random.Range(3, 7); i++)
                PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);
    }
}
