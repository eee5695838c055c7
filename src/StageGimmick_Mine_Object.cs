/*
 * Drives one pooled mine. Its trigger stays off briefly after each spawn. After that, any contact
 * other than an evading or invulnerable player blows it up, which damages enemies and the player
 * within 2.5 units and despawns the mine.
 */
using UnityEngine;

public class StageGimmick_Mine_Object : MonoBehaviour
{
    Player_Controller player;
    float power, armorPower, hp;
    StageGimmick_Mine_Spawn spawnInfo;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
    }

    /// <summary>
    /// OnEnable runs on every pool spawn, so on each reuse the mine cannot trigger during its first
    /// 0.3 seconds.
    /// </summary>
    void OnEnable()
    {
        GetComponent<SphereCollider>().enabled = false;
        Invoke("ColliderOn", 0.3f);
    }

    void ColliderOn()
    {
        GetComponent<SphereCollider>().enabled = true;
    }

    void OnTriggerEnter(Collider Get)
    {
        // An evading or armor-break-invulnerable player passes over without detonating it, and the
        // mine stays armed.
        if (Get.GetComponent<Collider>().tag == "Player" && player.evadeTiming == true) { return; }
        if (Get.GetComponent<Collider>().tag == "Player" && player.armorBreakUnbeatable == true) { return; }

        Collider[] hitColliders = Physics.OverlapSphere(transform.position, 2.5f);

        PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));

        foreach (Collider hitCollider in hitColliders)
        {
            if (hitCollider.CompareTag("Enemy"))
            {
                Enemy_AI_Controller enemy = hitCollider.GetComponent<Collider>().gameObject.GetComponent<Enemy_AI_Controller>();
                // Enemies in range are pushed opposite to the way they face and take 10 damage.
                enemy.HitBackMove(-enemy.transform.forward);
                enemy.Hit(10, 1);

            }
            if (hitCollider.CompareTag("Player") && player.evadeTiming != true && player.armorBreakUnbeatable != true)
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                player.Hit(10, 10, "Eff_HitCircle_01_Prefab", 1);
            }

            PoolBoss.Despawn(this.transform);
        }


        
    }
}
