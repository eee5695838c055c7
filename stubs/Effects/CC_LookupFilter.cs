// Stand-in for the camera effect CC_LookupFilter (a color-grading lookup filter): only its on/off switch (enabled); nothing
// is drawn.
using UnityEngine;

public class CC_LookupFilter : MonoBehaviour
{
}
