/*
 * Runs the options screen. On Start it loads the saved quality, target-lock, camera-position and
 * sound values from ObscuredPrefs into Common, then replays each one through its handler and ticks
 * the matching toggle, so the runtime state and the toggles agree. Each handler plays a click
 * sound once checkOnce is set, writes its value to ObscuredPrefs, then calls Option_Save to copy
 * the prefs back into Common. In that flow the prefs are the stored source and Common mirrors
 * them. Language handlers set Localization.language and store an index from 0 to 4. The popup,
 * pause, scene-load and quit paths share the buttonTwice and isPause flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;

public class Option : MonoBehaviour
{
    public string Language;

    public GameObject OptionPanel;
    public GameObject blackFade;
    public GameObject Button_QualityHigh;
    public GameObject Button_QualityNormal;
    public GameObject Button_QualityLow;
    public GameObject Button_SoundOn;
    public GameObject Button_SoundOff;
    public GameObject Button_TargetLockOn;
    public GameObject Button_TargetLockOff;

	public GameObject Button_SoundOn_Pad;
	public GameObject Button_SoundOff_Pad;
	public GameObject Button_TargetLockOn_Pad;
	public GameObject Button_TargetLockOff_Pad;

	public GameObject Button_CameraLow_VR;
	public GameObject Button_CameraHigh_VR;


    /// <summary>
    /// Main-menu UI controller. It is refreshed by the quality handlers and carries the camera
    /// area, the popups and the loading indicators used below.
    /// </summary>
    public UI_MainMenu UI;
	/// <summary>
	/// Battle-scene UI controller. The quality handlers fall back to it when UI is null, and
	/// GameQuit uses it when mainMenu is false.
	/// </summary>
	public UI_Controller UI_Battle;

    /// <summary>
    /// Position source for most 3D UI sounds, so it must be assigned whenever Option_3DSound is 1.
    /// It is also the target of the live target-lock changes.
    /// </summary>
    public Player_Controller player;

    int height;
    int width;

    /// <summary>
    /// When true, GameQuit uses UI instead of UI_Battle, and OptionPopUp works even when no game is
    /// in progress.
    /// </summary>
    public bool mainMenu;
    /// <summary>
    /// Makes ChangeLanguage play its 3D sound at this object's own transform instead of the
    /// player's.
    /// </summary>
    public bool title;

    /// <summary>
    /// Moved by cameraPosition_Low and cameraPosition_High. uiPosition is changed only inside the
    /// cameraPosition null check, so the two must be assigned together.
    /// </summary>
    public GameObject cameraPosition;
    public GameObject uiPosition;

    void Start()
    {
		Debug.Log ("Option,Start");

		// The player is looked up only when a tagged object exists. Otherwise the
		// inspector-assigned value is kept.
		if (GameObject.FindWithTag ("Player") != null) {

			Debug.Log ("Option,Start GameObject.FindWithTag(Player) != null");
			player = GameObject.FindWithTag ("Player").GetComponent<Player_Controller> ();
		}

		// Records the native screen size, outside VR, as the base for the resolutions the quality
		// handlers compute. Once screenSizeGet is nonzero this capture is skipped, so a later
		// Start does not read back a screen already reduced by SetResolution.
		if ((Common.screenSizeGet == 0)&&(Common.Option_VR == 0)) {
			Common.screenSizeHeight = Screen.height;
			Common.screenSizeWidth = Screen.width;


			Common.screenSizeGet++;
			Common.screenSizeGet++;
			Common.screenSizeGet++;
			Common.screenSizeGet++;
		}
		// Common must hold the stored values before the switches below read them.
		Option_Save();

        // Stored values 2, 1 and 0 select high, normal and low. Any other value leaves quality and
        // toggles untouched. checkOnce is still 0 here, so these replays play no click sound.
        switch (Common.Option_Quality)
        {
            case 2:
                if (Button_QualityHigh != null)
                {
                    QulityHigh();
                    Button_QualityHigh.GetComponent<UIToggle>().value = true;
                }
                break;

            case 1:
                if (Button_QualityNormal != null)
                {
                    QulityNormal();
                    Button_QualityNormal.GetComponent<UIToggle>().value = true;
                }
                break;
            case 0:
                if (Button_QualityLow != null)                                
                {
                    QulityLow();
                    Button_QualityLow.GetComponent<UIToggle>().value = true;
                }
                break;
        }

        // Re-applies the stored target lock and ticks both the regular toggle and the pad toggle.
        switch (Common.Option_TargetLock)
        {
            case 1:
                if (Button_TargetLockOn != null)
                {
                    TargetLockOn();
                    Button_TargetLockOn.GetComponent<UIToggle>().value = true;

					if (Button_SoundOff_Pad != null)
					{
						Button_TargetLockOn_Pad.GetComponent<UIToggle>().value = true;
					}
                }
                break;

            case 0:
				
                if (Button_TargetLockOff != null)
                {
					
                    TargetLockOff();
                    Button_TargetLockOff.GetComponent<UIToggle>().value = true;

					if (Button_SoundOff_Pad != null)
					{
						Button_TargetLockOff_Pad.GetComponent<UIToggle>().value = true;
					}
                }
                break;
        }
		// The camera transform is applied only when cameraPosition exists. The VR toggle is ticked
		// independently of that.
		switch (Common.Option_CameraPosition)
		{
		case 0:
			if (cameraPosition != null)
			{
				cameraPosition_Low ();
			}
			if (Button_CameraLow_VR != null)
			{
				Button_CameraLow_VR.GetComponent<UIToggle>().value = true;
			}
			break;

		case 1:
			
			if (cameraPosition != null)
			{
				cameraPosition_High ();
			}
			if (Button_CameraHigh_VR != null)
			{
				Button_CameraHigh_VR.GetComponent<UIToggle>().value = true;
			}
			break;
		}

        // Re-applies the stored mute state through SoundOn or SoundOff, which mute or unmute every
        // MasterAudio sound.
        switch (Common.Option_Sound)
        {
            case 1:
                if (Button_SoundOff != null)
                {
                    SoundOn();
                    Button_SoundOn.GetComponent<UIToggle>().value = true;

					if (Button_SoundOff_Pad != null)
					{
						Button_SoundOn_Pad.GetComponent<UIToggle>().value = true;
					}
                }
                break;

            case 0:
                if (Button_SoundOff != null)
                {
                    SoundOff();
                    Button_SoundOff.GetComponent<UIToggle>().value = true;

					if (Button_SoundOff_Pad != null)
					{
						Button_SoundOff_Pad.GetComponent<UIToggle>().value = true;
					}
                }
                break;
        }

        // From here on checkOnce is above 0, so later calls to the handlers play their click sound
        // while the startup replays above stayed silent.
        checkOnce++;
    }
	

	/// <summary>
	/// Low position puts the camera at its local origin and the UI at (0, -0.1045, 0.21) with scale
	/// 0.05. High moves the camera down 0.14 and forward 0.26, and brings the UI closer at (0,
	/// -0.05, 0.13) with the smaller scale 0.04.
	/// </summary>
	public void cameraPosition_Low()
	{
		if (checkOnce > 0)
		{
			if (Common.Option_3DSound == 1)
			{
				if (mainMenu)
				{
					MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
				}
				else
				{
					MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
				}
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page");
			}
		}
		// The pref is written before Option_Save, so Common.Option_CameraPosition reads back the
		// new value.
		ObscuredPrefs.SetInt("Option_CameraPosition", 0);
		if (cameraPosition != null)
		{
			cameraPosition.transform.localPosition = new Vector3 (0f,0f,0f);

			uiPosition.transform.localPosition = new Vector3 (0f,-0.1045f,0.21f);
			uiPosition.transform.localScale = new Vector3 (0.05f,0.05f,0.05f);
		}
		Option_Save();
	}

	public void cameraPosition_High()
	{
		if (checkOnce > 0)
		{
			if (Common.Option_3DSound == 1)
			{
				if (mainMenu)
				{
					MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
				}
				else
				{
					MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
				}
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page");
			}
		}
		ObscuredPrefs.SetInt("Option_CameraPosition", 1);
		if (cameraPosition != null)
		{
			cameraPosition.transform.localPosition = new Vector3 (0f,-0.14f,0.26f);

			uiPosition.transform.localPosition = new Vector3 (0f,-0.05f,0.13f);
			uiPosition.transform.localScale = new Vector3 (0.04f,0.04f,0.04f);
		}
		Option_Save();
	}

    /// <summary>
    /// Restores the saved language. Only indices 0 to 2 are mapped here, so a stored 3 or 4 leaves
    /// Localization.language as it is.
    /// </summary>
    public void LanguageSetting()
    {
        Common.Option_Language = ObscuredPrefs.GetInt("Option_Language");
        switch (Common.Option_Language)
        {
            case 0:
                Localization.language = "Korea";

                break;

            case 1:
                Localization.language = "English";

                break;
            case 2:
                Localization.language = "Japanese";

                break;
        }
    }

	/// <summary>
	/// Cycles the language on each call. For example, index 4 becomes 5, which is at least 5, so it
	/// wraps to 0 (Korea). The new index is stored, and the Title screen then refreshes its episode
	/// name, so an object named Title with UI_Title must exist.
	/// </summary>
	public void ChangeLanguage()
	{
		if (Common.Option_3DSound == 1)
		{
			if (mainMenu)
			{
				MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
			}
			else
			{
				if (title)
				{
					MasterAudio.PlaySound3DAndForget("UI_Select", transform);
				}
				else
				{
					MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
				}
			}
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Select");
		}

		Common.Option_Language++;
		
		if (Common.Option_Language >= 5)
		{
			Common.Option_Language = 0;
		}

		switch (Common.Option_Language)
		{
		case 0:
			Localization.language = "Korea";

			ObscuredPrefs.SetInt("Option_Language", 0);
			break;

		case 1:
			Localization.language = "English";

			ObscuredPrefs.SetInt("Option_Language", 1);
			break;
		case 2:
			Localization.language = "Japanese";

			ObscuredPrefs.SetInt("Option_Language", 2);
			break;
		case 3:
			Localization.language = "French";

			ObscuredPrefs.SetInt("Option_Language", 3);
			break;
		case 4:
			Localization.language = "German";

			ObscuredPrefs.SetInt("Option_Language", 4);
			break;
		}

		GameObject.Find ("Title").GetComponent<UI_Title> ().ChangeEpisodeName ();
	}

    /// <summary>
    /// The five fixed-language setters differ only in language name and index. Each one refreshes
    /// UI stats only when an object named CameraOrbitPoint is present, then stores the index.
    /// </summary>
    public void ChangeKor()
    {
        Localization.language = "Korea";
		if(GameObject.Find("CameraOrbitPoint") != null)
		{
			UI.LoadStat();
		}

        Common.Option_Language = 0;
        ObscuredPrefs.SetInt("Option_Language", 0);
    }

    public void ChangeEng()
    {
        Localization.language = "English";
		if(GameObject.Find("CameraOrbitPoint") != null)
		{
			UI.LoadStat();
		}

        Common.Option_Language = 1;
        ObscuredPrefs.SetInt("Option_Language", 1);
    }

    public void ChangeJap()
    {
        Localization.language = "Japanese";
		if(GameObject.Find("CameraOrbitPoint") != null)
		{
			UI.LoadStat();
		}
        Common.Option_Language = 2;
        ObscuredPrefs.SetInt("Option_Language", 2);
    }

	public void ChangeFrench()
	{
		Localization.language = "French";
		if(GameObject.Find("CameraOrbitPoint") != null)
		{
			UI.LoadStat();
		}
		Common.Option_Language = 3;
		ObscuredPrefs.SetInt("Option_Language", 3);
	}

	public void ChangeGerman()
	{
		Localization.language = "German";
		if(GameObject.Find("CameraOrbitPoint") != null)
		{
			UI.LoadStat();
		}
		Common.Option_Language = 4;
		ObscuredPrefs.SetInt("Option_Language", 4);
	}

    /// <summary>
    /// Set true by NextScene and GameQuit and never cleared in this class, so each of those bodies
    /// runs at most once for this component.
    /// </summary>
    bool buttonTwice;
    public GameObject gamePause;
    /// <summary>
    /// Tracks whether the pause overlay is showing, so that OptionPopUp alternates between opening
    /// and closing it.
    /// </summary>
    bool isPause = false;
    /// <summary>
    /// Zero until Start finishes. The handlers use it to skip their click sound during startup
    /// replays.
    /// </summary>
    int checkOnce = 0;

    /// <summary>
    /// Hidden while the in-game pause overlay is shown and restored when it closes.
    /// </summary>
    public GameObject fakeButton;

    /// <summary>
    /// Does nothing while Common.buttonTwice is set, or when no game is in progress and mainMenu is
    /// false. With no VR and controller type 0 it opens the option panel. Otherwise it toggles a
    /// pause overlay.
    /// </summary>
    public void OptionPopUp()
    {
		if (!Common.buttonTwice)
		{
			if (Common.GameProgress || Common.GameProgressPlayer || mainMenu)
			{
				if (Common.Option_3DSound == 1) {
					if (mainMenu) {
						MasterAudio.PlaySound3DAndForget ("UI_Page", player.transform);
					} else {
						MasterAudio.PlaySound3DAndForget ("UI_Page", player.transform);
					}
				} else {
					MasterAudio.PlaySoundAndForget ("UI_Page");
				}


				// In a scene containing PoolBoss, opening the panel freezes time. In other scenes
				// it only hides the UI camera area. Button_ClosePopUp undoes whichever was done.
				if (Common.Option_VR == 0 &&  Common.Option_ControllerType == 0)
				{
					OptionPanel.SetActive (true);
					blackFade.SetActive (true);
					if (GameObject.Find ("PoolBoss") != null) {
						Time.timeScale = 0f;
						Common.GamePause = true;
					} else {
						UI.cameraArea.SetActive (false);
					}
				}
				else
				{
					// In-game pause stops time with timeScale 0, and the second press restores it
					// to 1.
					if (Common.GameProgress || Common.GameProgressPlayer)
					{
						if (!isPause) {
	                        fakeButton.SetActive (false);
							gamePause.SetActive (true);
							isPause = true;
							Time.timeScale = 0f;
							Common.GamePause = true;
						} else {
							gamePause.SetActive (false);
							fakeButton.SetActive (true);
							isPause = false;
							Time.timeScale = 1f;
							Common.GamePause = false;
						}

					} else {

						// In the menu, pausing closes every popup first and blocks pad control.
						// timeScale is not changed on this path.
						if (UI.buttonOnCheck) {

							UI.stagePopMenu.SetActive (false);
							UI.challengePopMenu.SetActive (false);
							UI.upgradePopMenu.SetActive (false);
							UI.armorPopMenu.SetActive (false);
							UI.shopPopMenu.SetActive (false);
							UI.secretDocumentPopMenu.SetActive (false);
							UI.fanartPopMenu.SetActive (false);
							UI.missionPopMenu.SetActive (false);
							UI.staffPopMenu.SetActive (false);
							UI.characterChangePanel.SetActive (false);
							UI.alreadyPopMenu = false;

							if (!isPause) {
								UI.menuButton.SetActive (false);
								gamePause.SetActive (true);
								isPause = true;
								Common.GamePause = true;
								Common.dontControlPad = true;
							} else {
								gamePause.SetActive (false);
								UI.menuButton.SetActive (true);
								isPause = false;
								Common.GamePause = false;
								Common.dontControlPad = false;

							}
							
						}

					}
				}
			}
		}
    }

    /// <summary>
    /// Copies the four stored values from ObscuredPrefs into Common. It writes nothing, so every
    /// setter stores its pref first and calls this afterwards.
    /// </summary>
    void Option_Save()
    {
        Common.Option_Quality = ObscuredPrefs.GetInt("Option_Quality");
        Common.Option_Sound = ObscuredPrefs.GetInt("Option_Sound");
        Common.Option_TargetLock = ObscuredPrefs.GetInt("Option_TargetLock");
		Common.Option_CameraPosition = ObscuredPrefs.GetInt("Option_CameraPosition");
    }

    /// <summary>
    /// The click sound is requested before UnmuteEverything, and the stored value 1 is mirrored
    /// into Common.Option_Sound.
    /// </summary>
    public void SoundOn()
    {
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
        MasterAudio.UnmuteEverything();

        ObscuredPrefs.SetInt("Option_Sound", 1);
        Option_Save();
    }

    /// <summary>
    /// Mutes every MasterAudio sound and stores 0, which Start re-applies on the next load.
    /// </summary>
    public void SoundOff()
    {
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
        MasterAudio.MuteEverything();


        ObscuredPrefs.SetInt("Option_Sound", 0);
        Option_Save();
    }

    /// <summary>
    /// Stores the choice. It is pushed to the player immediately only when a PoolBoss object
    /// exists, and otherwise takes effect through the stored value.
    /// </summary>
    public void TargetLockOn()
    {
		Debug.Log ("Option,TargetLockOn");
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
        ObscuredPrefs.SetInt("Option_TargetLock", 1);
        Option_Save();

        if (GameObject.Find("PoolBoss") != null)
        {
            player.TargetLockOn();
        }
    }

    /// <summary>
    /// Mirror of TargetLockOn, storing 0 and calling the player's TargetLockOff under the same
    /// PoolBoss condition.
    /// </summary>
    public void TargetLockOff()
    {		
		Debug.Log ("Option,Start TargetLockOff");

        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
        ObscuredPrefs.SetInt("Option_TargetLock", 0);
        Option_Save();

        if (GameObject.Find("PoolBoss") != null)
        {
            player.TargetLockOff();
        }
    }

    /// <summary>
    /// Outside VR with controller type 0, screens taller than 800 are halved and smaller ones stay
    /// native. For example, a captured 1920x1080 becomes 960x540, while 1280x720 stays as it is.
    /// The engine quality level is set to 1 and the stored value to 2.
    /// </summary>
    public void QulityHigh()
    {
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
		if (Common.Option_VR == 0 &&  Common.Option_ControllerType == 0)
		{
			if (Common.screenSizeHeight > 800)
			{
				Screen.SetResolution (Common.screenSizeWidth / 2, Common.screenSizeHeight / 2, true);
			}
			else
			{
				Screen.SetResolution (Common.screenSizeWidth, Common.screenSizeHeight, true);
			}
		}
        QualitySettings.SetQualityLevel(1, true);
        ObscuredPrefs.SetInt("Option_Quality", 2);
        Option_Save();
        // The UI refresh goes to the main-menu controller when present, and otherwise to the
        // battle controller if there is one.
        if (UI != null)
        {
            UI.OptionHigh();
        }
		else
		{
			if (UI_Battle != null)
			{
				UI_Battle.OptionHigh ();
			}
		}
    }

    /// <summary>
    /// Uses the same resolution rule and engine quality level 1 as QulityHigh. It differs only in
    /// storing 1.
    /// </summary>
    public void QulityNormal()
    {
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
		if (Common.Option_VR == 0 &&  Common.Option_ControllerType == 0)
		{
			if (Common.screenSizeHeight > 800)
			{
				Screen.SetResolution (Common.screenSizeWidth / 2, Common.screenSizeHeight / 2, true);
			}
			else
			{
				Screen.SetResolution (Common.screenSizeWidth, Common.screenSizeHeight, true);
			}
		}
		
        QualitySettings.SetQualityLevel(1, true);
        ObscuredPrefs.SetInt("Option_Quality", 1);
        Option_Save();
		if (UI != null)
		{
			UI.OptionHigh();
		}
		else
		{
			if (UI_Battle != null)
			{
				UI_Battle.OptionHigh ();
			}
		}
    }

    /// <summary>
    /// Applies its resolution regardless of VR or controller type. Screens taller than 800 go to a
    /// quarter, so 1920x1080 becomes 480x270. Others go to half, so 1280x720 becomes 640x360.
    /// Engine quality level is set to 0.
    /// </summary>
    public void QulityLow()
    {
        if (checkOnce > 0)
        {
            if (Common.Option_3DSound == 1)
            {
                if (mainMenu)
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
                else
                {
                    MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
                }
            }
            else
            {
                MasterAudio.PlaySoundAndForget("UI_Page");
            }
        }
		if (Common.screenSizeHeight > 800)
		{
			Screen.SetResolution (Common.screenSizeWidth / 4, Common.screenSizeHeight / 4, true);
		}
		else
		{
			Screen.SetResolution (Common.screenSizeWidth / 2, Common.screenSizeHeight / 2, true);
		}
        
        QualitySettings.SetQualityLevel(0, true);
        ObscuredPrefs.SetInt("Option_Quality", 0);
        Option_Save();
        if (UI != null)
        {
            UI.OptionHigh();
        }
		else
		{
			if (UI_Battle != null)
			{
				UI_Battle.OptionHigh ();
			}
		}
    }

    

    /// <summary>
    /// Plays the entrance tweens in reverse and schedules ClosePopUpPanel 0.5 seconds later to
    /// deactivate the panel. It restores time or the camera area, mirroring what OptionPopUp did
    /// depending on whether PoolBoss exists.
    /// </summary>
    public void Button_ClosePopUp()
    {
		Debug.Log ("Option,Button_ClosePopUp");

		if (Common.Option_3DSound == 1)
		{
			if (mainMenu)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
			}
			else
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", player.transform);
			}
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page");
		}

        // The delay uses Invoke, which runs on scaled time. In a PoolBoss scene, timeScale is set
        // back to 1 a few lines below, which lets the delay elapse.
        Invoke("ClosePopUpPanel",0.5f);
        blackFade.GetComponent<TweenAlpha>().PlayReverse();
        OptionPanel.GetComponent<TweenPosition>().PlayReverse();
        OptionPanel.GetComponent<TweenAlpha>().PlayReverse();

		if (GameObject.Find("PoolBoss") != null) {
			Time.timeScale = 1f;
			Common.GamePause = false;
		} else {
			UI.cameraArea.SetActive (true);
		}
    }

	/// <summary>
	/// Plays the select sound at the player in 3D mode, or as a 2D sound otherwise.
	/// </summary>
	public void MenuSelectSound()
	{
		Debug.Log ("Option,Start NextScene  MenuSelectSound");

		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Select");
		}


	}

    /// <summary>
    /// Deactivates the fade and panel, then sets their tweens back to the forward direction, ready
    /// for the next opening.
    /// </summary>
    public void ClosePopUpPanel()
    {
        blackFade.SetActive(false);
        OptionPanel.SetActive(false);
        blackFade.GetComponent<TweenAlpha>().PlayForward();
        OptionPanel.GetComponent<TweenAlpha>().PlayForward();
        OptionPanel.GetComponent<TweenPosition>().PlayForward();
    }

    /// <summary>
    /// Waits one second when an object named Loading exists, then loads the scene asynchronously.
    /// Each frame it logs progress rounded to hundredths, so 0.456 becomes 46, which is logged as
    /// 0.46.
    /// </summary>
    IEnumerator NextScene(string sceneName)
    {
		Debug.Log ("Option,Start NextScene");
        if (!buttonTwice )
        {
            buttonTwice = true;
			if(GameObject.Find("Loading") != null)
			{
				Debug.Log ("Option,Start NextScene  GameObject.Find(Loading)");
				yield return new WaitForSeconds(1.0f);
			}
            AsyncOperation async = Application.LoadLevelAsync(sceneName);
            while (!async.isDone)
            {
                Debug.Log(Mathf.RoundToInt(async.progress * 100) * 0.01f);
                yield return true;
            }
        }
    }

    public void Mode_GameQuit()
    {
		// The coroutine is started by name, so the string must match the GameQuit method name.
		StartCoroutine("GameQuit");
    }

	/// <summary>
	/// Shows the loading indicator on the controller selected by mainMenu, then quits through a
	/// static Java method.
	/// </summary>
	IEnumerator GameQuit()
	{
		if (!buttonTwice)
		{
			buttonTwice = true;

			if (mainMenu)
			{
				UI.loadOn.SetActive(false);
				UI.loadOff.SetActive(true);
			}
			else
			{
				UI_Battle.loadOn.SetActive(false);
				UI_Battle.loadOff.SetActive(true);
			}

			// WaitForSeconds uses scaled time, so with timeScale at 0 the wait below would never
			// finish.
			if (Time.timeScale == 0f) {
				Time.timeScale = 1f;
			}

			yield return new WaitForSeconds(0.3f);

			Debug.Log(" Option GameQuit(tuichu)");

			// Android-only path. It gets the current activity and runs the Java call on its UI
			// thread.
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

			currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
				AndroidJavaClass myUtils = new AndroidJavaClass("com.dradatia.xjlmzj.vivo.MyUtils");
				myUtils.CallStatic("tuichu");
			}));
		}
	}

	/// <summary>
	/// Calls MyTween.get_tw, then calls a static Java method on the Android UI thread, the same way
	/// GameQuit does.
	/// </summary>
	public void mydebug()
	{
		MyTween.get_tw();

		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
			AndroidJavaObject myUtils = new AndroidJavaObject("com.dradatia.xjlmzj.vivo.MyUtils");
			myUtils.CallStatic("ob");
		}));
	}
}
