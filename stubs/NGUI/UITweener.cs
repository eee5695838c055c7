// Replacement for NGUI's UITweener: the base of the tweens, which move one value from `from`
// (factor 0) to `to` (factor 1) over `duration` seconds of real time (pausing the game with
// Time.timeScale does not stop UI tweens). A tween plays while it is enabled: PlayForward and
// PlayReverse set the direction and enable it; at the end it disables itself. Enabling it plays
// it on in its last direction. ResetToBeginning puts the value back at the start of the current
// direction.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	float factor;
	float direction = 1f;

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = direction > 0f ? 0f : 1f;
		OnUpdate(factor);
	}

	void Update()
	{
		float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
		factor = Mathf.Clamp01(factor + direction * step);
		OnUpdate(factor);
		if ((direction > 0f && factor >= 1f) || (direction < 0f && factor <= 0f)) enabled = false;
	}

	/// <summary>Sets the tweened value for a factor from 0 (from) to 1 (to).</summary>
	protected abstract void OnUpdate(float factor);
}
