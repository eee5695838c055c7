// The dialogue that Scene_Prologue and Scene_Battle hold: the Conversation with its panel,
// buttons, balloons, portraits, effects and pop-up images, and the "Story" object that its older
// start coroutines look up. The rule wires the fields; this sets what it can't know.
using UnityEngine;

public static partial class Scenes
{
	static readonly string[] portraits = { "battleGirl_L", "battleGirl_R", "battleGirl_Prologue_L", "battleGirl_Prologue_R",
		"hammerGirl_L", "hammerGirl_R", "operator_L", "operator_R", "ivan_L", "ivan_R", "kate_L", "kate_R", "kate_Cap_L", "kate_Cap_R", "worker_R" };
	static readonly string[] balloonParts = { "Normal", "Shout", "Monologue", "Effect", "Text", "Name" };

	/// <summary>The Conversation (and the Story object) of a scene; its links to UI_Prologue or UI_Controller come from the rule.</summary>
	static GameObject MakeConversation()
	{
		arrayLengths["Conversation.popUpImage"] = 22;
		GameObject conversation = Make("Conversation", typeof(Conversation));
		Make("Story", typeof(Story));
		Later(() =>
		{
			Transform t = conversation.transform;
			Conversation c = conversation.GetComponent<Conversation>();
			// Each portrait slides in and holds its texture; each balloon fades in and holds its backgrounds and labels.
			foreach (string p in portraits)
			{
				t.Find(p).gameObject.AddComponent<TweenPosition>();
				Transform texture = t.Find(p + "_Texture");
				if (texture == null) continue;
				texture.gameObject.AddComponent<Renderer>();
				texture.SetParent(t.Find(p), false);
			}
			foreach (string side in new[] { "L", "R", "C" })
			{
				Transform balloon = t.Find("chat_" + side);
				balloon.gameObject.AddComponent<TweenAlpha>();
				foreach (string part in balloonParts)
					t.Find("chat_" + side + "_" + part)?.SetParent(balloon, false);
			}
			// The buttons are wired as the inspector would: Next to NextConversation, Skip to ConversationEnd.
			c.buttonNextConversation.AddComponent<UIButton>().onClick.Add(c.NextConversation);
			c.buttonSkip.AddComponent<UIButton>().onClick.Add(c.ConversationEnd);
			// Everything but the balloon backgrounds starts hidden: Start or a step shows it.
			foreach (GameObject hidden in new[] { c.conversationPanel, c.buttonNextConversation, c.buttonSkip, c.chat_L, c.chat_R, c.chat_C,
				c.effect_RedAlert, c.effect_Damage, c.effect_Damage_R, c.effect_DoorHacking, c.effect_ArmorHacking })
				hidden.SetActive(false);
			foreach (string p in portraits) t.Find(p).gameObject.SetActive(false);
			foreach (GameObject image in c.popUpImage) image.SetActive(false);
		});
		return conversation;
	}
}
