namespace AnimationOrTween
{
	/// <summary>
	/// Reverse is -1, so Toggle gets 0 and Forward gets 1.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,

		Toggle,

		// Use this to explicitly tell animation/TP to play forward
		Forward
	}
}
