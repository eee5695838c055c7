// Replacement for NGUI's UISlider: a progress bar (the game uses it for gauges), same value.
public class UISlider : UIProgressBar
{
}
