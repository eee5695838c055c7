/*
 * Burns the player while they stay inside the trigger. A countdown runs only while the player is
 * inside. When it reaches zero, the player is hit for firePower, a bomb sound plays (3D if that
 * option is set), a character-specific balloon line may appear, and the countdown restarts.
 */
using UnityEngine;

public class StageGimmick_FireZone : MonoBehaviour {

	public float fireTime;
	public float fireKeepTime;
	public float fireTimeSpeed;
	public float firePower;
	UI_Controller UI;
	Player_Controller player;
		
		void Start () {
		player = GameObject.FindWithTag ("Player").GetComponent<Player_Controller> ();
		UI = GameObject.Find ("GameManager").GetComponent<UI_Controller> ();
		// Start overwrites any inspector values with a 1.5 s interval at speed 1. A player who
		// stays inside is therefore hit after about 1.5 s and every 1.5 s after that. There is no
		// exit handler, so partial countdown carries over between visits.
		fireTime = 1.5f;
		fireKeepTime = fireTime;
		fireTimeSpeed = 1f;
	}


	/// <summary>
	/// Only the damage is configurable from outside; the timing always comes from Start.
	/// </summary>
	public void SetFireZone (float power) {
		firePower = power;
	}

	void OnTriggerStay(Collider Get){

		if (Get.CompareTag ("Player") && Common.GameProgress == true && Common.GameProgressPlayer == true && player.isFireDamageNone == false) {
				if (fireTime <= 0){
					player.Hit (firePower, 0, "Eff_Bomb_01_Prefab",2);
					if(Common.Option_3DSound == 1){
						DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Hit_SmallBomb", player.transform);
					}
					else{
						DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Hit_SmallBomb");
					}
					// Character IDs 1 to 100 and 101 to 200 get different lines. Any other ID gets
					// no balloon.
					if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100){
						UI.BallonTextShow (Localization.Get("FirePlayer01Text01"), 1f);
					}
					if(Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200){
						UI.BallonTextShow (Localization.Get("FirePlayer02Text01"), 1f);
					}
					fireTime = fireKeepTime;
				}
				else{
					fireTime -= Time.deltaTime * fireTimeSpeed;
				}
		}
	}

}
