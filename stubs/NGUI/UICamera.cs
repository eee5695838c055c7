// Stand-in for NGUI's UICamera (turns mouse and touch into UI events): it only holds whether mouse
// and touch input are used; no events are sent from it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public bool useMouse = true;
	public bool useTouch = true;
}
