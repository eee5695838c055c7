// Replacement for NGUI's UIPanel: the container of widgets; here only its own alpha (1 by
// default), which the game reads to see whether a menu has faded in.
public class UIPanel : UIRect
{
	public override float alpha { get; set; } = 1f;
}
