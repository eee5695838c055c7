// Replacement for NGUI's UIProgressBar: holds the bar's fill value, kept within 0..1. Nothing is
// drawn.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float current = 1f;

	public float value
	{
		get { return current; }
		set { current = Mathf.Clamp01(value); }
	}
}
