// Scene_Title: the title screen with its start menu, the save deletion, the options and the
// loading overlay.
using UnityEngine;

public static partial class Scenes
{
	static void Title()
	{
		arrayLengths["UI_Title.randomStartCamera"] = 3;
		Make("Main Camera", typeof(Camera)).tag = "MainCamera";
		Make("Loading", typeof(Animator));
		Make("MasterAudio");
		GameObject title = Make("Title", typeof(UI_Title));
		GameObject option = Make("Option", typeof(Option));
		option.GetComponent<Option>().title = true;
		// The VR build's camera reset button (its only call is the inspector's).
		Make("ResetVRCamera", typeof(ResetVRCamera)).GetComponent<ResetVRCamera>().isTitle = true;
		Later(() =>
		{
			OptionToggles(option);
			// The studio logo's tweens wait for DisappearResetCenter to turn them on.
			title.transform.Find("studioLogo").gameObject.AddComponent<TweenAlpha>().enabled = false;
			title.transform.Find("studioLogoTex").gameObject.AddComponent<TweenScale>().enabled = false;
			GameObject.Find("deleteComfirm").SetActive(false);
			GameObject.Find("OptionPanel").SetActive(false);
		});
	}

	/// <summary>The option buttons are NGUI toggles, on every scene that holds the Option panel.</summary>
	static void OptionToggles(GameObject option)
	{
		Add<UIToggle>(option, "Button_QualityHigh", "Button_QualityNormal", "Button_QualityLow", "Button_SoundOn", "Button_SoundOff",
			"Button_TargetLockOn", "Button_TargetLockOff", "Button_SoundOn_Pad", "Button_SoundOff_Pad", "Button_TargetLockOn_Pad",
			"Button_TargetLockOff_Pad", "Button_CameraLow_VR", "Button_CameraHigh_VR");
	}
}
