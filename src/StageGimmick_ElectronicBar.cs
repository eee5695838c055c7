/*
 * A rotating bar hazard. It spins about its Y axis each physics step while the player is not using
 * a skill. On trigger contact it either credits the player with an evade or damages the player,
 * shakes itself and plays a hit sound. After a hit, a 0.3 s cooldown keeps it from hitting again.
 * In a dark stage it also turns on a red light.
 */
using UnityEngine;

public class StageGimmick_ElectronicBar : MonoBehaviour {

	Player_Controller player;
	public float gimmickRotateSpeed = 5f;
	public float power;
	public float armorPower;
    public GameObject redLight;
    Mode_StageLightSet stageLightSetting;
    ObjectShake shakeStart;
    bool hitCheck;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player_Controller> ();
		
        shakeStart = GetComponent<ObjectShake>();
		 if (GameObject.Find("StageLightSet") != null) {
			stageLightSetting = GameObject.Find("StageLightSet").GetComponent<Mode_StageLightSet>();
			
				if(stageLightSetting.stageDark){
					redLight.SetActive(true);
				}
			}
		
	}
	

	void FixedUpdate () {
		if (!player.isSkillUse) {
			// Inside FixedUpdate, Time.deltaTime is the fixed step, so gimmickRotateSpeed is in
			// degrees per second. At the default of 5, one full turn takes 72 s.
			transform.Rotate (0, 1f * Time.deltaTime * gimmickRotateSpeed, 0);
		}
	}

	void HitCheckOff(){
		hitCheck = false;	
	}

	void OnTriggerEnter(Collider Get){
		if (Common.GameProgress == true && player.isArmorBreak == false && player.isSkillUse == false && hitCheck == false) {
			if(Get.CompareTag ("Player") && player.isSkillUse){
				return;
			}
			if (Get.CompareTag ("Player") && player.evadeTiming) {
				player.EvadeSucccess ();
			} else if (Get.CompareTag ("Player") && !player.evadeTiming && !player.armorBreakUnbeatable) {
				DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Hit_Player");
				shakeStart.ShakingStart(0.2f);
				player.Hit (power, armorPower, "Eff_HitCircle_01_Prefab",1);
				// hitCheck blocks further hits until HitCheckOff runs 0.3 s later, so one pass of
				// the bar deals damage only once.
				hitCheck = true;
				Invoke("HitCheckOff", 0.3f);
			}	
		}


	}
}
