// Stand-in for NGUI's TypewriterEffect (reveals a label's text letter by letter): the label always
// shows its whole text, so restarting and finishing the effect do nothing.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public void ResetToBeginning()
	{
	}

	public void Finish()
	{
	}
}
