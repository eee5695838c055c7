// Replacement for CN Controls' CNAbstractController (the on-screen joystick): GetAxis reads the
// same axis ("Horizontal", "Vertical") from UnityEngine.Input instead of a touch stick.
using UnityEngine;

public class CNAbstractController : MonoBehaviour
{
	public float GetAxis(string axisName)
	{
		return Input.GetAxis(axisName);
	}
}
