namespace AnimationOrTween
{
	/// <summary>
	/// Action to take if the animation is disabled (as opposed to simply paused).
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing and retain the [disabled] state.
		/// </summary>

		DoNothing,

		/// <summary>
		/// The animation will first be enabled, then played.
		/// </summary>

		EnableThenPlay,
	}
}
