using System.Collections;
using UnityEngine;
using DarkTonic.MasterAudio;

public partial class Conversation : MonoBehaviour 
{
	/// <summary>
	/// Runs once when the object starts; the half-second wait lets the panel show before the first
	/// line and buttons appear.
	/// </summary>
	IEnumerator Start()
	{
		// A stage with no intro dialogue opens no panel.
		if (!Common.startConversation)
			yield break;
		conversationPanel.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		NextConversation();
		buttonNextConversation.SetActive(true);
		buttonSkip.SetActive(true);
	}

	/// <summary>
	/// Same sequence as Start, but waits three seconds before opening the panel.
	/// </summary>
	public IEnumerator ConversationPanelOn_01_Waiting()
	{
		yield return new WaitForSeconds(3.0f);
		conversationPanel.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		NextConversation();
		buttonNextConversation.SetActive(true);
		buttonSkip.SetActive(true);
	}

	public IEnumerator ConversationPanelOn_01()
	{
		conversationPanel.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		NextConversation();
		buttonNextConversation.SetActive(true);
		buttonSkip.SetActive(true);
	}

	/// <summary>
	/// The Next button: shows the current step and moves on to the next one. Once the dialogue
	/// has ended it does nothing.
	/// </summary>
	public void NextConversation()
	{
		if (conversationFinish)
			return;
		Conversations(conversationNumber);
		conversationNumber++;
	}

	/// <summary>
	/// Called by the prologue's scene coroutines when they are done: brings the Next button back
	/// and goes on with the next step.
	/// </summary>
	public void ChatRestart()
	{
		if (conversationFinish)
			return;
		buttonNextConversation.SetActive(true);
		NextConversation();
	}

	/// <summary>
	/// Starts the end-of-stage dialogue from its first step.
	/// </summary>
	public void BeginConversation()
	{
		conversationNumber = 0;
		conversationFinish = false;
		StartCoroutine(ConversationPanelOn_01_Waiting());
	}

	/// <summary>
	/// The last step of every stage, and the Skip button. Closes the dialogue and hands back to
	/// the prologue, to the result screen after an end dialogue, or to the battle after an intro.
	/// </summary>
	public void ConversationEnd()
	{
		conversationFinish = true;
		// ChatAllOff hides the Next button as well.
		ChatAllOff();
		PopUpImageEnd();
		effect_RedAlert.SetActive(false);
		effect_Damage.SetActive(false);
		effect_Damage_R.SetActive(false);
		effect_DoorHacking.SetActive(false);
		effect_ArmorHacking.SetActive(false);
		buttonSkip.SetActive(false);
		conversationPanel.SetActive(false);

		if (Common.gameMode == -1)
		{
			prologue.StartCoroutine(prologue.NextScene());
		}
		else if (Common.startEndConversationResult)
		{
			UI.EndConversationGameResultUI();
		}
		else
		{
			Common.startConversation = false;
			UI.ConversationEndGameStart();
		}
	}
}
