// Stand-in for the camera effect CC_ContrastVignette (darkens the screen's edges): only its on/off
// switch (enabled) and its darkness; nothing is drawn.
using UnityEngine;

public class CC_ContrastVignette : MonoBehaviour
{
	public float darkness;
}
