namespace AnimationOrTween
{
	// Direction used in functions like Play(), PlayForward(), PlayReverse() and Toggle(),
	// as well as in DisableCondition enum to specify how an active tween should disables if tween.enabled = false is used.
	public enum Direction
	{
		Reverse		= -1,	// Stops or plays the animation in reverse
		Toggle		= 0,	// Toggle -- plays forward if rewinded/reversed, rewinds in reverse if played forward.
		Forward		= 1,	// Plays forward
	}
}
