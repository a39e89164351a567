namespace AnimationOrTween
{
	/// <summary>
	/// Tween disabling condition used with tween.enabled = false
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
