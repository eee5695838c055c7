// Stand-in for the camera effect CC_RadialBlur (a radial blur): only its on/off switch (enabled); nothing
// is drawn.
using UnityEngine;

public class CC_RadialBlur : MonoBehaviour
{
}
