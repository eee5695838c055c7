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
}
