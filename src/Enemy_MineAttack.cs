/*
 * Runs a pooled mine that arms on a timer and explodes over an area. Each activation hides the
 * ready marker and disables the sphere collider, shows the marker after 1 s, enables the collider
 * after 1.3 s and draws a 3 to 6 second fuse. The mine calls AreaBomob when the fuse runs out, or
 * sooner when the player, a RemoteBot or an Enemy enters its trigger.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

// 적 기뢰 공격 시스템

public class Enemy_MineAttack : MonoBehaviour
{
    //조건 변수
    private Player_Controller player; //Player_Controller 타입의 변수 player를 선언해준다

    /// <summary>
    /// Set by SetMineType; the blast deals twice this value.
    /// </summary>
    public float power; //공격력
    private float armorPower; //방어력

    private StageGimmick_Mine_Spawn spawnInfo;
    float time;

    public GameObject mineReady;

    void Start()
    { //초기화
        // The cached player is used for every hit and evade check, rather than the component on
        // the overlapping collider.
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }
    private void OnEnable()
    {
        mineReady.SetActive(false);
        GetComponent<SphereCollider>().enabled = false;
        Invoke("ReadyEffect", 1f);
        Invoke("ColliderOn", 1.3f);
        // The fuse is rolled on every activation and starts counting at once, alongside the arming
        // delays.
        time = Random.Range(3f, 6f);
    }
    void ReadyEffect()
    {
        mineReady.SetActive(true);
    }
    void ColliderOn()
    {
        GetComponent<SphereCollider>().enabled = true;
    }
    public void SetMineType(float currentPower, float currentArmorPower)
    { //타입을 받아 power, armorpower에 초기값으로 대입
        power = currentPower;
        armorPower = currentArmorPower;
    }
    void FixedUpdate()
    {
        TimeBomb();
    }
    void TimeBomb()
    {
        // Once the fuse is spent, AreaBomob is called on every step. A blast held back by its
        // game-state check goes off on the first step that allows it.
        if (time <= 0)
        {
            AreaBomob();
        }
        else
        {
            time -= Time.deltaTime;
        }
    }
    void AreaBomob()
    {
        // There is no blast while the game is stopped or the player is in armour break or using a
        // skill; the mine simply stays in place.
        if (Common.GameProgress && !player.isArmorBreak && !player.isSkillUse)
        {
            Collider[] colliders = Physics.OverlapSphere(transform.position, 2.2f);
            for (int i = 0; i < colliders.Length; i++)
            {
                // Deals twice power and twice armorPower with hit-stuck type 1, so power 10 hits
                // for 20. Evade timing or armour-break invulnerability skips this.
                if (colliders[i].CompareTag("Player") && !player.evadeTiming && !player.armorBreakUnbeatable)
                { //플레이어일 때
                    if (((int)(Common.Option_3DSound)) == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget("Hit_Player");
                    }
                    player.Hit(power * 2.0f, armorPower * 2.0f, "Eff_HitCircle_01_Prefab", 1);
                }

                if (colliders[i].CompareTag("Player") && player.evadeTiming)
                { //회피 성공
                    player.EvadeSucccess();
                }

                if (colliders[i].CompareTag("RemoteBot"))
                { //IFF 로봇일 때
                    RemoteBot_AI_Controller remoteBot = colliders[i].GetComponent<RemoteBot_AI_Controller>();
                    remoteBot.Hit(power * 2.0f, 1);
                    if (((int)(Common.Option_3DSound)) == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget("Hit_Player");
                    }
                }
            }

            // The effect, despawn, sound and 0.2 s camera shake happen whether or not anything was
            // within 2.2 units.
            PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));
            PoolBoss.Despawn(transform);
            if (((int)(Common.Option_3DSound)) == 1)
            {
                MasterAudio.PlaySound3DAndForget("Hit_Mine", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Hit_Mine");
            }
            Common.cameraShakeTime = 0.2f;
        }
    }
    void OnTriggerEnter(Collider Get)
    { //타입에 맞게 트리거 세팅
      //플레이어의 경우
        if (Get.GetComponent<Collider>().tag == "Player" && player.evadeTiming)
        { //회피 성공
          //do nothing
        }

        // This can only happen after ColliderOn has enabled the collider; an evading player passes
        // through without setting the mine off.
        if (Get.GetComponent<Collider>().tag == "Player" && !player.evadeTiming)
        { //일반 적 트리거에 플레이어 히트체크
            AreaBomob();
        }

        if (Get.GetComponent<Collider>().tag == "RemoteBot")
        { //IFF 로봇일 때
            AreaBomob();
        }

        if (Get.GetComponent<Collider>().tag == "Enemy")
        { //arcTrigger transform 타겟 지정후 회피방지용
            AreaBomob();
        }
    }
}
