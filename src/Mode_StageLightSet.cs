/*
 * Dims the stage when this object is enabled and brings the light back once changeTime runs out.
 * Awake records the original light, ambient and camera background values, and the restore methods
 * read them back. OnEnable goes dark at once if isAllwaysLightOff is set. Otherwise it runs a
 * flicker coroutine that ends in the dark state and shows speech balloons that depend on the
 * character ID. FixedUpdate counts changeTime down, starts the flicker-on coroutine once, and
 * switches this object off a second later. OnDisable clears the guard so the next enable can
 * restore the light again.
 */
using UnityEngine;
using System.Collections;

public class Mode_StageLightSet : MonoBehaviour {
	public bool stageDark;
	public Light mainLight;
	public Camera mainCamera;

	/// <summary>
	/// These values are captured in Awake before any dimming, and SimpleLightOn and LightOn restore
	/// from them.
	/// </summary>
	[HideInInspector] public Color currentMainLightColor;
	[HideInInspector] public float currentMainLightIntensity;
	[HideInInspector] public Color currentMainCameraBackGroundColor;
	[HideInInspector] public Color currentAmbientColor;
	[HideInInspector] public Color currentSkillCameraBackGroundColor;

	private Player_Controller player;

	public GameObject[] StagePointLight;

	/// <summary>
	/// Seconds left before the light returns. Nothing here resets it, so if the object is enabled
	/// again with this already at zero, the restore starts on the first fixed step.
	/// </summary>
	public float changeTime;
	public bool isAllwaysLightOff;
	
	public UI_Controller UI;
	/// <summary>
	/// Seconds between flicker steps. LightBlinkOff has six waits, so it spends about 0.3 s before
	/// settling dark.
	/// </summary>
	private float blinkTime = 0.05f;
	/// <summary>
	/// Stops FixedUpdate from starting the restore more than once per enable.
	/// </summary>
	public bool lightOnCheck;

	void Awake () {
		mainLight = GameObject.Find ("Directional light").GetComponent<Light> ();
		if (GameObject.FindGameObjectsWithTag ("StagePointLight") != null) {
			StagePointLight = GameObject.FindGameObjectsWithTag ("StagePointLight");
		}
		player = GameObject.FindWithTag ("Player").GetComponent<Player_Controller> ();

		currentMainLightColor = mainLight.color;
		currentMainLightIntensity = mainLight.intensity;


		currentAmbientColor = RenderSettings.ambientLight;
		currentMainCameraBackGroundColor = mainCamera.backgroundColor;

		// The skill camera's background is saved too, because LightOff blacks it out along with
		// the main camera.
		currentSkillCameraBackGroundColor = player.SkillCamera.GetComponent<Camera>().backgroundColor;
	}

	void OnEnable () {
		if (isAllwaysLightOff) {
			LightOff ();
		} else {
			StartCoroutine ("LightBlinkOff");
		}
	}

	/// <summary>
	/// The flicker only toggles ambient light and intensity; tint, cameras and point lights are
	/// changed only by LightOff.
	/// </summary>
	void SimpleLightOff () {
		RenderSettings.ambientLight = Color.black;
		mainLight.intensity = 0.07f;
	}

	/// <summary>
	/// Does nothing unless stageDark is set. When set, it gives a blue tint at very low intensity,
	/// turns the point lights off and turns the player's lamp on.
	/// </summary>
	void LightOff () {
		if (stageDark) {
			mainCamera.backgroundColor = Color.black;
			RenderSettings.ambientLight = Color.black;
			if (GameObject.FindWithTag ("StagePointLight") != null) {
				for (int i = 0; i < StagePointLight.Length; i++) {
					StagePointLight [i].SetActive (false);
				}
			}
			player.lamp.SetActive (true);
			player.SkillCamera.GetComponent<Camera>().backgroundColor = Color.black;
			mainLight.intensity = 0.07f;
			mainLight.color = new Color (0.46f, 0.7f, 1f);
		}
	}


	/// <summary>
	/// Three off/on pulses, then LightOff overrides the last SimpleLightOn.
	/// </summary>
	IEnumerator LightBlinkOff() {
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		LightOff ();

		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
			UI.BallonTextShow (Localization.Get ("PowerDownPlayer1Text01"), 1.5f);
			yield return new WaitForSeconds (2f);
			UI.OperatorBallonShow (Localization.Get ("PowerDownOperatorText01"), 1.5f);
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
			UI.BallonTextShow (Localization.Get ("PowerDownPlayer2Text01"), 1.5f);
			yield return new WaitForSeconds (2f);
			UI.BallonTextShow (Localization.Get ("PowerDownPlayer2Text02"), 1.5f);
		}
	}

	/// <summary>
	/// Seven waits take about 0.35 s, which fits inside the 1 s delay before StageLightObjectOff.
	/// The balloon after LightOn is shown immediately.
	/// </summary>
	IEnumerator LightBlinkOn() {
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOff ();
		yield return new WaitForSeconds (blinkTime);
		SimpleLightOn ();
		yield return new WaitForSeconds (blinkTime);
		LightOn ();

		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
			UI.OperatorBallonShow (Localization.Get ("PowerDownOperatorText02"), 1.5f);
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
			UI.BallonTextShow (Localization.Get ("PowerDownPlayer2Text03"), 1.5f);
		}
	}


	void SimpleLightOn () {
		RenderSettings.ambientLight = currentAmbientColor;
		mainLight.intensity = currentMainLightIntensity;
	}

	/// <summary>
	/// Undoes every change LightOff makes, so the two methods must keep touching the same set of
	/// properties.
	/// </summary>
	void LightOn () {
		RenderSettings.ambientLight = currentAmbientColor;
		mainLight.intensity = currentMainLightIntensity;
		mainLight.color = currentMainLightColor;
		mainCamera.backgroundColor = currentMainCameraBackGroundColor;
		player.SkillCamera.GetComponent<Camera>().backgroundColor = currentSkillCameraBackGroundColor;
		player.lamp.SetActive (false);
		if (GameObject.FindGameObjectsWithTag ("StagePointLight") != null) {
			for (int i = 0; i < StagePointLight.Length; i++) {
				StagePointLight [i].SetActive (true);
			}
		}
	}

	void StageLightObjectOff() {
		this.gameObject.SetActive (false);
	}

	void OnDisable() {
		// Lets a later enable run the restore again.
		lightOnCheck = false;
	}

	void FixedUpdate () {
		if (isAllwaysLightOff == false) {
			if (changeTime > 0) {
				// Inside FixedUpdate, Time.deltaTime gives the fixed step. For example, a
				// changeTime of 5 at a 0.02 s step runs out after 250 steps.
				changeTime -= Time.deltaTime;
			} else {
				if (lightOnCheck == false) {
					StartCoroutine ("LightBlinkOn");
					lightOnCheck = true;
					if (GameObject.FindWithTag ("RemoteBot") != null) {
						GameObject.FindWithTag ("RemoteBot").GetComponent<RemoteBot_AI_Controller> ().lamp.SetActive (false);
					}
					// The one-second delay lets the flicker-on coroutine finish, because
					// deactivating this object stops its coroutines.
					Invoke ("StageLightObjectOff", 1f);
				}
			}
		}
	}
}
