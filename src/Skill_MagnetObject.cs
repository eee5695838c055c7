/*
 * A pooled magnet placed by the skill. Each time it is enabled, it waits 1.3 s, plays the
 * activation sound and makes every living enemy within reach start being dragged. Then, 0.6 s
 * later, it plays a warp sound, spawns an effect and returns itself to the pool.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_MagnetObject : MonoBehaviour
{
    public GameObject effectMagnetStart;

    void OnEnable()
    {
        Invoke("PullEnemy", 1.3f);
    }

    /// <summary>
    /// Cancelling both timers stops a despawned instance from firing its pull or despawn later.
    /// </summary>
    void OnDisable()
    {
        CancelInvoke("PullEnemy");
        CancelInvoke("Despawn");
    }

    void PullEnemy()
    {
        if (Common.Option_3DSound == 1)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Skill_MagnetActivate", transform);
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Skill_MagnetActivate");
        }
        Collider[] coverCheck = null;

        // Reach depends on the character ID: 15 units for IDs 1 to 100, and 10 units for IDs 101
        // to 200.
        if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
        {
            coverCheck = Physics.OverlapSphere(transform.position, 15.0f);
        }
        if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
        {
            coverCheck = Physics.OverlapSphere(transform.position, 10.0f);
        }

        effectMagnetStart.SetActive(true);

        for (int i = 0; i < coverCheck.Length; i++)
        {
            if (coverCheck[i].CompareTag("Enemy"))
            {
                Enemy_AI_Controller en = coverCheck[i].gameObject.GetComponent<Enemy_AI_Controller>();

                // Only enemies with hp above zero are dragged.
                if (en.hp > 0)
                {
                    en.DragStart();
                }

            }
        }
        Invoke("Despawn", 0.6f);
    }

    void Despawn()
    {
        if (Common.Option_3DSound == 1)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Skill_Warp", transform);
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Skill_Warp");
        }

        // The effect sits at height 1 under the magnet, whatever the magnet's own height.
        Vector3 effectPos = new Vector3(transform.position.x, 1.0f, transform.position.z);
        PoolBoss.SpawnInPool("Eff_RemoteHacking_01_Prefab", effectPos, Quaternion.Euler(-90, 0, 0));

        effectMagnetStart.SetActive(false);
        PoolBoss.Despawn(this.transform);
    }
}
