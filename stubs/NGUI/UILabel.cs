// Replacement for NGUI's UILabel: a widget holding a text and its look (size, style, gradient
// colors). It keeps the values it is given; nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
	public int fontSize { get; set; } = 16;
	public FontStyle fontStyle { get; set; } = FontStyle.Normal;
	public Color gradientTop { get; set; } = Color.white;
	public Color gradientBottom { get; set; } = Color.white;
}
