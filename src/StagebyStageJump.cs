/*
 * Drives a lift platform that carries the player along an arc to a destination. OnTriggerEnter
 * arms it by showing the lift prompt and setting liftOn. GetOnLift checks for a key, locks player
 * movement and starts StartJump, whose timed sequence ends by setting transformPlayer. While that
 * flag is set, Update moves player and platform through ShotMove_Arc until the platform reaches
 * its target, and then Destination gives control back. Boarding sets closeLift and nothing here
 * clears it, so each lift carries the player once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;

public class StagebyStageJump : MonoBehaviour
{
	public UI_Controller UI;

	Transform player;
	Player_Controller playerInfo;

	/// <summary>
	/// StartJump sets this after the door closes and Update clears it on arrival.
	/// </summary>
	bool transformPlayer;
	public float moveSpeed = 0.3f;
	public float moveHeight = 4f;
	public Transform movePoint;
	public Transform lookObject;
	public GameObject destinationEffect;
	public GameObject liftIcon;
	public Animator anim;
	public GameObject colliderWall;
	public bool exitLift;
	
	float distance;
	/// <summary>
	/// Trip progress for the lerps; values above 1 hold the end point because Lerp and Clamp01 both
	/// clamp.
	/// </summary>
	float cTime = 0;
	Vector3 playerCurrentPos;
	Vector3 platformCurrentPos;
	Vector3 movePointPos;
	Vector3 movePointCurrentPos;
	Vector3 liftPanelPos;
	Vector3 liftPanelCurrentPos;
	/// <summary>
	/// Set on boarding; it blocks reboarding and stops the trigger handlers from re-arming the
	/// lift.
	/// </summary>
	bool closeLift;

    public GameObject activeButton;
    public bool liftOn;

    void Start ()
	{
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();

        player = GameObject.FindWithTag("Player").transform;
        // Replaces any inspector value with the object named Collider, which is off during the
        // ride and on again at arrival.
        colliderWall = GameObject.Find("Collider");
        playerInfo = player.GetComponent<Player_Controller>();
		
        liftPanelPos = new Vector3 (lookObject.transform.position.x, lookObject.transform.position.y, lookObject.transform.position.z);
		platformCurrentPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		// The platform's target takes its height from the player at Start, not from movePoint.
		movePointPos = new Vector3 (movePoint.transform.position.x,player.transform.position.y, movePoint.transform.position.z);
		
		destinationEffect.SetActive(false);
    }
    void Update()
    {
		if (transformPlayer) {
			ShotMove_Arc();
        }
		// The platform is within 0.01 once cTime reaches 1, because Lerp clamps and sin(PI) is
		// about zero.
		distance = Vector3.Distance(transform.position, movePointPos);
		if (distance <= 0.01f && transformPlayer){
			transformPlayer = false;
			StartCoroutine ("Destination");
		}
	}
	IEnumerator Destination ()
	{
		// Turning the effect off and back on restarts whatever plays on enable, since StartJump
		// left it active.
		destinationEffect.SetActive(false);
		destinationEffect.SetActive(true);
		colliderWall.SetActive(true);
		Common.cameraShakeTime = 0.3f;
		if (Common.Option_3DSound == 1) {
			MasterAudio.PlaySound3DAndForget ("Lift_Off", transform, false, 1f);
			MasterAudio.PlaySound3DAndForget ("Lift_On", transform, false, 1f);
		} else {
			MasterAudio.PlaySoundAndForget ("Lift_Off", 1f, null, 0f, null);
			MasterAudio.PlaySoundAndForget ("Lift_On", 1f, null, 0f, null);
		}
		yield return new WaitForSeconds (0.5f);
		Common.GameProgressPlayer = true;
		playerInfo.movePossible = true;
		anim.SetTrigger("Open");
        liftOn = false;

        // IDs 1 to 100 and 101 to 200 each draw one of three arrival lines, because
        // Random.Range(0, 3) returns 0, 1 or 2; other IDs show no balloon.
        if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
			int Msg = Random.Range (0, 3);
			if (Msg == 0) {
					UI.BallonTextShow (Localization.Get ("LiftPlayer01Text04"), 1.5f);
			}
			if (Msg == 1) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer01Text05"), 1.5f);
			}
			if (Msg == 2) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer01Text06"), 1.5f);
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
			int Msg = Random.Range (0, 3);
			if (Msg == 0) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text04"), 1.5f);
			}
			if (Msg == 1) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text05"), 1.5f);
			}
			if (Msg == 2) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text06"), 1.5f);
			}
		}
	}
	/// <summary>
	/// Progress t grows by deltaTime * moveSpeed, so moveSpeed 0.3 takes about 3.3 seconds. Both
	/// bodies lerp to their own targets plus moveHeight * sin(PI * t) in y; with moveHeight 4, t =
	/// 0.5 raises them 4 units and t = 1 brings them back level.
	/// </summary>
	void ShotMove_Arc() {
		cTime += Time.deltaTime * moveSpeed;
		Vector3 newPlayerPos = Vector3.Lerp(playerCurrentPos, movePointCurrentPos, cTime);
		Vector3 newPlatformPos = Vector3.Lerp(platformCurrentPos, movePointPos, cTime);
		newPlayerPos.y += moveHeight * Mathf.Sin(Mathf.Clamp01(cTime) * Mathf.PI);
		newPlatformPos.y += moveHeight * Mathf.Sin(Mathf.Clamp01(cTime) * Mathf.PI);
		player.transform.position = newPlayerPos;
		transform.position = newPlatformPos;
		playerInfo.Idle ();
	}
	IEnumerator StartJump ()
	{
		UI.actionLiftButton.SetActive(false);
        UI.actionCaption.SetActive(false);
        UI.actionHostageButton.SetActive(false);
        yield return new WaitForSeconds (0.3f);
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
			int Msg = Random.Range (0, 3);
			if (Msg == 0) {
					UI.BallonTextShow (Localization.Get ("LiftPlayer01Text01"), 1.5f);
			}
			if (Msg == 1) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer01Text02"), 1.5f);
			}
			if (Msg == 2) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer01Text03"), 1.5f);
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
			int Msg = Random.Range (0, 3);
			if (Msg == 0) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text01"), 1.5f);
			}
			if (Msg == 1) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text02"), 1.5f);
			}
			if (Msg == 2) {
				UI.BallonTextShow (Localization.Get ("LiftPlayer02Text03"), 1.5f);
			}
		}
		// Timeline from boarding: balloon at 0.3 s, effect and sound at 0.8 s, door close at 1.3
		// s, movement from 2.3 s.
		yield return new WaitForSeconds (0.5f);
		liftIcon.SetActive(false);
		destinationEffect.SetActive(true);
		Common.cameraShakeTime = 0.3f;
		if (Common.Option_3DSound == 1) {
			MasterAudio.PlaySound3DAndForget ("Lift_On", transform, false, 1f);
		} else {
			MasterAudio.PlaySoundAndForget ("Lift_On", 1f, null, 0f, null);
		}
		yield return new WaitForSeconds (0.5f);
		anim.SetTrigger("Close");
		yield return new WaitForSeconds (1f);
		transformPlayer = true;
	}
	/// <summary>
	/// Does nothing unless the trigger set liftOn. Exit lifts are free; other lifts spend one key
	/// and save the new count under Key.
	/// </summary>
	public void GetOnLift ()
	{
		if (liftOn == true) {
			if (Common.ownKey > 0 || exitLift == true) {
				if (closeLift == false) {
					playerInfo.movePossible = false;
					playerInfo.anim.SetBool("Idle", true);
					playerInfo.anim.SetBool("Run", false);
					playerInfo.Idle ();
					playerInfo.anim.SetTrigger("LiftControl");
					StartCoroutine ("StartJump");
					// StartJump runs only up to its first wait before returning, so these
					// positions are stored before any movement.
					playerCurrentPos = new Vector3 (player.transform.position.x, player.transform.position.y, player.transform.position.z);
					// Keeps the player's offset from the platform: platform (0,0,0), player
					// (1,0,0) and target (10,0,0) give the player (11,0,0).
					movePointCurrentPos = movePointPos - (platformCurrentPos - playerCurrentPos);
					liftPanelCurrentPos = liftPanelPos - playerCurrentPos;
					playerInfo.FaceDirection (liftPanelCurrentPos);
					colliderWall.SetActive(false);
					closeLift = true;
					Common.GameProgressPlayer = false;
					if (exitLift == false) {
						Common.ownKey -= 1;
						ObscuredPrefs.SetInt ("Key", Common.ownKey);
						UI.GetCoinUpdate ();
					}
				}
			} else {
				// Reached on a key lift with no key, which shows the need-key balloon.
				if (Common.ownKey <= 0 || exitLift == true) {
					if (closeLift == false) {
                        UI.BallonTextShow(Localization.Get("LiftNeedKey"), 1.5f);
					}
				}
			}
		}
	}
    /// <summary>
    /// Both branches show the same prompt and set liftOn; they differ only in the use-key icon,
    /// which is hidden for exit lifts.
    /// </summary>
    void OnTriggerEnter(Collider Get) 
	{
		if (Get.tag == "Player" && closeLift == false && exitLift == false) {
			if (Common.Option_3DSound == 1) {
				MasterAudio.PlaySound3DAndForget ("UI_Page", transform, false, 1f);
			} else {
				MasterAudio.PlaySoundAndForget ("UI_Page", 1f, null, 0f, null);
			}
			if (Common.Option_ControllerType == 1) {
                UI.actionCaptionText.text = Localization.Get("LiftPad");
            }
			else {
                UI.actionCaptionText.text = Localization.Get("LiftButton");
			}
            UI.actionUseKey.SetActive(true);
            UI.actionLiftButton.SetActive(true);
            UI.actionHostageButton.SetActive(false);
            UI.actionCaption.SetActive(true);
            liftOn = true;
		}
		if (Get.tag == "Player" && closeLift == false && exitLift == true) {
			if (Common.Option_3DSound == 1) {
				MasterAudio.PlaySound3DAndForget ("UI_Page", transform, false, 1f);
			} else {
				MasterAudio.PlaySoundAndForget ("UI_Page", 1f, null, 0f, null);
			}
			if (Common.Option_ControllerType == 1) {
                UI.actionCaptionText.text = Localization.Get("LiftPad");
            }
			else {
                UI.actionCaptionText.text = Localization.Get("LiftButton");
			}
            UI.actionUseKey.SetActive(false);
            UI.actionLiftButton.SetActive(true);
            UI.actionHostageButton.SetActive(false);
            UI.actionCaption.SetActive(true);
            liftOn = true;
		}
	}
	
	void OnTriggerExit(Collider Get) 
	{
		if (Get.tag == "Player" && closeLift == false) {
			liftOn = false;
            UI.actionLiftButton.SetActive(false);
            UI.actionCaption.SetActive(false);
		}
	}
}
