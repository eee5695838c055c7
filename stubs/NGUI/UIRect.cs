// Replacement for NGUI's UIRect: the base of UI widgets and panels. Here it carries only their
// alpha (0 transparent .. 1 opaque), which TweenAlpha and the game read and set.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}
