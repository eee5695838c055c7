namespace AnimationOrTween
{
	/// <summary>
	/// DoNothing is zero, so an unset field of this type means DoNothing.
	/// </summary>
	public enum EnableCondition
	{
		// Do nothing if the game object is already enabled
		DoNothing,

		// Enable the game object then play the animation/TP
		EnableThenPlay,
	}
}
