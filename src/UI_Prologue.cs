/*
 * Runs a scripted prologue scene. Start sets which scene groups are visible, starts the ambient
 * playlist if an audio manager object exists, and either plays the loading screen's exit or, in VR
 * mode, shows the loadOn overlay. Each public coroutine (EnemyAppear, EMP, Move, WhiteOut) plays
 * one timed beat and then returns control to the dialogue through conversation.ChatRestart. Shared
 * static flags on Common select VR, 3D sound and quality behaviour. NextScene records that the
 * prologue has been played, shows a loading transition and loads the main menu asynchronously.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;


public class UI_Prologue : MonoBehaviour {

	/// <summary>
	/// Assigned only in Start, when not in VR and an object named "Loading" exists. NextScene uses
	/// it under the same two checks.
	/// </summary>
	Animator loadScreen;

	public GameObject startPrologue;
	public GameObject movePrologue;
	public GameObject whitePrologue;

	/// <summary>
	/// EnemyAppear reads indices 0 to 6, so this needs at least seven elements. EMP hides every
	/// element, however many there are.
	/// </summary>
	public GameObject[] enemys;

	public GameObject emp;

	public GameObject mainCamera;

	public GameObject firstPlace;
	public GameObject secondPlace;

	/* animation part */
	public Animation cameraAnimation;

	/// <summary>
	/// In VR, loadOn and loadOff replace the animated loading screen. Start shows loadOn, and
	/// NextScene swaps it for loadOff.
	/// </summary>
	public GameObject loadOn;
	public GameObject loadOff;

	public Conversation conversation;

	// Use this for initialization
	void Start () {
		Debug.Log ("UI_Prologue Start");
		startPrologue.SetActive (true);
		movePrologue.SetActive (false);
		whitePrologue.SetActive (false);

		// Clearing this flag lets NextScene run once in this scene.
		Common.buttonTwice = false;
		firstPlace.SetActive (true);
		secondPlace.SetActive (false);

		if (GameObject.Find ("MasterAudio") != null) {
			DarkTonic.MasterAudio.MasterAudio.StartPlaylist ("Ambient");
		}

		if (Common.Option_VR == false) {
			if (GameObject.Find ("Loading") != null) {
				loadScreen = GameObject.Find ("Loading").GetComponent<Animator> ();
				StartCoroutine ("LoadScreenDisappear");
			}
		} else {
			loadOn.SetActive (true);
			loadOff.SetActive (false);
		}
	}
	
	/// <summary>
	/// Warps enemies in the order 0, 2, 4, 6, 5, 1, 3, with 0.15 s between them. Each plays a warp
	/// sound, placed at that enemy when 3D sound is on. The waits total 6 × 0.15 + 0.25 = 1.15 s
	/// before the chat resumes.
	/// </summary>
	public IEnumerator EnemyAppear() {
		Debug.Log ("UI_Prologue EnemyAppear");
		if (Common.Option_VR == false) {
			cameraAnimation.Play ("Prologue_Camera_1");
		}

		enemys [0].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [0].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [2].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [2].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [4].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [4].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [6].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [6].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [5].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [5].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [1].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [1].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.15f);
		enemys [3].SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemys [3].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Skill_Warp");
		}
		yield return new WaitForSeconds (0.25f);

		conversation.ChatRestart ();
	}
	
	/// <summary>
	/// The explosion sound is placed at enemys[3]. The shake lasts 0.5 s through
	/// Common.cameraShakeTime, and the radial blur stays on for 0.25 s. All enemies are then
	/// hidden, and the chat resumes 1 s later, 1.4 s after the start.
	/// </summary>
	public IEnumerator EMP() {
		Debug.Log ("UI_Prologue EMPEMPEMP");
		if (Common.Option_VR == false) {
			cameraAnimation.Play ("Prologue_Camera_2");
		}
		yield return new WaitForSeconds (0.15f);
		emp.SetActive (true);
		if (Common.Option_3DSound == true) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget ("Explosion_1", enemys [3].transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget ("Explosion_1");
		}
		Common.cameraShakeTime = 0.5f;
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = true;
		yield return new WaitForSeconds (0.25f);
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = false;
		for (int i = 0; i < enemys.Length; i++) {
			enemys [i].SetActive (false);
		}

		yield return new WaitForSeconds (1f);
		conversation.ChatRestart ();
	}
	
	/// <summary>
	/// Swaps firstPlace for secondPlace about 1.15 s in. The chat resumes after 5.15 s outside VR
	/// (including the third camera clip) or after 3.15 s in VR.
	/// </summary>
	public IEnumerator Move() {
		yield return new WaitForSeconds (0.15f);
		movePrologue.SetActive (true);
		yield return new WaitForSeconds (1f);
		firstPlace.SetActive (false);
		secondPlace.SetActive (true);
		yield return new WaitForSeconds (2f);
		if (Common.Option_VR == false) {
			cameraAnimation.Play ("Prologue_Camera_3");
			yield return new WaitForSeconds (2f);
		}
		conversation.ChatRestart ();
	}

	public IEnumerator WhiteOut() {
		Debug.Log ("UI_Prologue WhiteOut");
		// Hides the advance button so the player can't skip during the 4 s white overlay. This
		// method never shows it again.
		conversation.buttonNextConversation.SetActive (false);
		yield return new WaitForSeconds (0.15f);
		whitePrologue.SetActive (true);
		yield return new WaitForSeconds (4f);
		whitePrologue.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		conversation.ChatRestart ();
	}

	IEnumerator LoadScreenDisappear() {
		loadScreen.SetTrigger ("LoadEnd");
		yield return new WaitForSeconds (1f);
	}

	public void OptionHigh () {
		// Both post effects are on only when quality is exactly 2. Any other value turns both off.
		if (Common.Option_Quality == 2) {
			mainCamera.GetComponent<CC_LookupFilter> ().enabled = true;
			mainCamera.GetComponent<CC_RGBSplit> ().enabled = true;
		} else {
			mainCamera.GetComponent<CC_LookupFilter> ().enabled = false;
			mainCamera.GetComponent<CC_RGBSplit> ().enabled = false;
		}
	}

	public IEnumerator NextScene() {
		Debug.Log ("UI_Prologue NextScene");
		// Once buttonTwice is set, later calls do nothing, so repeated presses can't start a
		// second scene load.
		if (Common.buttonTwice == false) {
			/* First play flag */
			ObscuredPrefs.SetInt ("FirstPlay", 1);	// Now is not first play
			Common.startConversation = false;
			Common.startEndConversation = false;
			Common.buttonTwice = true;
			
			/* GC */
			System.GC.Collect ();
			
			/* Loading Screen */
			if (Common.Option_VR == false) {
				if (GameObject.Find ("Loading") != null) {
					// Waits 1 s after starting the LoadStart transition, so it plays before the
					// level load begins.
					loadScreen.SetTrigger ("LoadStart");
					yield return new WaitForSeconds (1f);
				}
			} else {
				loadOn.SetActive (false);
				loadOff.SetActive (true);
				yield return new WaitForSeconds (1f);
			}
			
			/* Loading Scene - LoadLevelAsync */
			AsyncOperation async = Application.LoadLevelAsync ("Scene_MainMenu");
			// Yields once per frame until the main menu scene has finished loading.
			while (!async.isDone) {
				yield return true;
			}
		}
	}
}
