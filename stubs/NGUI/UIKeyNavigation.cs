// Stand-in for NGUI's UIKeyNavigation (keyboard/pad focus between buttons): it only holds whether
// its button starts selected; no focus is moved.
using UnityEngine;

public class UIKeyNavigation : MonoBehaviour
{
	public bool startsSelected;
}
