using UnityEngine;
using DarkTonic.MasterAudio;

public class PlayerBasicAttack : MonoBehaviour {

	private float speed;
	private float power;
	private float backMoveDistance;
	private string hitSound;

	/// <summary>
	/// Lifetime in seconds. With a speed of 20 the hit travels about 20 × 0.05 = 1 unit before
	/// despawning.
	/// </summary>
	private float Life = 0.05f;
	private int stuckType;
	//0는 아군 1은 적군
	private int playerType;
	// Update is called once per frame

	void Update () 
	{
		//총알의 라이프를 소모
		Life -= Time.deltaTime;
		//총알을 날아가는 방향으로 힘을 준다.
		//Vector3.forward가 0,0,1
		if(Life <= 0 )
		{
			//날아가는 최대 시간이 끝나면 오브젝트 풀으로 돌린다.
			PoolBoss.Despawn(transform);
		}
		// Despawn does not end this Update, so the object still moves once more in the frame it is
		// returned to the pool.
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	public void SetAttackType(float currentPower, float currentAttackSpeed, string soundChoose, int currentStuckType, int type)
	{

		power = currentPower;
		speed = currentAttackSpeed;
		hitSound = soundChoose;

		// Life must be reset here because a pooled instance keeps its spent value. The field
		// initializer only runs when the object is first created.
		stuckType = currentStuckType;
		//탄 생성시 라이프 시간을 조정한다.
		Life = 0.05f;
		playerType = type;
	}



	void OnTriggerEnter(Collider Get)
	{
		/////////////////////////////////////////////////////////////////////////////////////////////이라이팅 아이템에 대한 정보 플레이어는 바꿀수 없음//////////////////	
		if(Get.CompareTag("ItemBox") && playerType == 0)
		{
			Get.GetComponent<ItemBox>().Hit(power);
			
			// Only the value 1 plays the sound at this hit's position. Every other value plays it
			// in 2D.
			if( (int)Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget(
					hitSound, 
					transform
					);
			}
			else
			{
				MasterAudio.PlaySoundAndForget (hitSound);
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////메즈 오브젝트에 대한 정보//////////////////		
		if(Get.CompareTag("Mez"))
		{
			StageGimmick_MezObject msc = Get.GetComponent<StageGimmick_MezObject>();
			msc.Hit(power);
			
		}
		/////////////////////////////////////////////////////////////////////////////////////////////적 봇에 대한 정보//////////////////		
		if(Get.CompareTag("EnemyBot"))
		{
			EnemyBot_AI_Controller msc = Get.GetComponent<Collider>().gameObject.GetComponent<EnemyBot_AI_Controller>();
			msc.Hit(power);
			
			if( (int)Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget(
					hitSound, 
					transform
					);
			}
			else
			{
				MasterAudio.PlaySoundAndForget (hitSound);
			}
		}
	
		/////////////////////////////////////////////////////////////////////////////////////////////적에 대한 정보//////////////////		
		Enemy_AI_Controller msc_2 = Get.GetComponent<Collider>().gameObject.GetComponent<Enemy_AI_Controller>();

		// msc_2 may be null for non-enemy colliders. The tag test runs first, so ES is read only
		// on Enemy objects. Dead enemies take no hit, knockback or sound.
		if(Get.CompareTag("Enemy") && msc_2.ES != EnemyState.Die)
		{
			msc_2.HitBackMove (transform.forward);//자신의 방향을 넘겨줌
			//이 때 타입 스터프 인지 확인 로봇은 스턴 걸리면 이동이 불가능
			msc_2.Hit(power, stuckType);
			if( (int)Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget(
					hitSound, 
					transform
					);
			}
			else
			{
				MasterAudio.PlaySoundAndForget (hitSound);
			}
		}
	}


}
