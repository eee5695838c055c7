// Replacement for NGUI's TweenAlpha: tweens the alpha of the widget or panel (UIRect) on the same
// object from `from` to `to`; with none there, it has nothing to change.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, factor);
	}
}
