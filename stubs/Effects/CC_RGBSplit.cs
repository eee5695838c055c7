// Stand-in for the camera effect CC_RGBSplit (an RGB split): only its on/off switch (enabled); nothing
// is drawn.
using UnityEngine;

public class CC_RGBSplit : MonoBehaviour
{
}
