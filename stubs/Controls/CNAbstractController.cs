// Stand-in for CN Controls' CNAbstractController (the on-screen joystick): no screen is touched
// here, so the stick stays at rest and GetAxis reads 0 on every axis; the keys' axes move the player.
using UnityEngine;

public class CNAbstractController : MonoBehaviour
{
	public float GetAxis(string axisName)
	{
		return 0f;
	}
}
