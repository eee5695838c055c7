using UnityEngine;

/// <summary>
/// Sits on the object named "Story", which Conversation's delayed start coroutines look up. It
/// opens the stage's dialogue or the end-of-stage dialogue through the scene's Conversation.
/// </summary>
public class Story : MonoBehaviour {

	public Conversation conversation;

	public void ConversationLoad()
	{
		conversation.StartCoroutine(conversation.ConversationPanelOn_01());
	}

	public void EndLoad()
	{
		Common.startEndConversationResult = true;
		conversation.BeginConversation();
	}
}
