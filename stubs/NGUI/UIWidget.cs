// Replacement for NGUI's UIWidget: a UI element with a tint color; its alpha is the color's alpha.
// Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	public Color color { get; set; } = Color.white;

	public override float alpha
	{
		get { return color.a; }
		set
		{
			Color c = color;
			c.a = value;
			color = c;
		}
	}
}
