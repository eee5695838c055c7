namespace AnimationOrTween
{
	/// <summary>
	/// Values match Direction: 1 pairs with Forward, -1 with Reverse.
	/// </summary>
	public enum DisableCondition
	{
		// Don't disable the game object after the animation/TP finishes
		DoNotDisable = 0,

		// Disable the game object if animation/TP plays in the forward direction
		DisableAfterForward = 1,

		// Disable the game object if animation/TP finishes playing in the reverse direction
		DisableAfterReverse = -1
	}
}
