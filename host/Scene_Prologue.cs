// Scene_Prologue: the new player's story, told by the dialogue (Conversation) with the scene steps
// of UI_Prologue (the enemies' warp-in, the EMP, the move, the white-out) between its lines.
using UnityEngine;

public static partial class Scenes
{
	static void Prologue()
	{
		arrayLengths["UI_Prologue.enemys"] = 7;
		Make("Loading", typeof(Animator));
		Make("MasterAudio");
		// The dialogue's shakes move the UI camera.
		Make("UICamera", typeof(Camera), typeof(ObjectShake)).GetComponent<ObjectShake>().useUI = true;
		GameObject prologue = Make("Prologue", typeof(UI_Prologue));
		// The EMP blurs the main camera and shakes it through Common.cameraShakeTime.
		Make("mainCamera", prologue, typeof(Camera), typeof(CC_RadialBlur), typeof(CameraShake));
		MakeConversation();
		Later(() =>
		{
			UI_Prologue p = prologue.GetComponent<UI_Prologue>();
			// The enemies warp in and the EMP goes off during the story.
			foreach (GameObject enemy in p.enemys) enemy.SetActive(false);
			p.emp.SetActive(false);
		});
	}
}
