// Stand-in for the camera effect SSAOEffect (screen-space ambient occlusion): only its on/off switch (enabled); nothing
// is drawn.
using UnityEngine;

public class SSAOEffect : MonoBehaviour
{
}
