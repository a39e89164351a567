namespace AnimationOrTween
{
	// Figure out what triggers the animation
	public enum Trigger
	{
		OnClick,		// Trigger tween when something is clicked
		OnHover,		// Trigger tween based on if mouse is hovering over something
		OnPress,		// Trigger tween when a button is pressed
		OnHoverTrue,	// Trigger tween when the mouse becomes hovered over something
		OnHoverFalse,	// Trigger tween when the mouse stops hovering over something
		OnPressTrue,	// Trigger tween when the mouse presses a button
		OnPressFalse,	// Trigger tween when the mouse releases a button
		OnActivate,		// Trigger tween on UIActiveTween.Start(bool forward) activation
		OnActivateTrue,	// Trigger tween when UIActiveTween.Start(true) is called
		OnActivateFalse,// Trigger tween when UIActiveTween.Start(false) is called
		OnDoubleClick,	// Trigger tween when something is double-clicked
		OnSelect,		// Trigger tween on Select events (UICamera.Selected)
		OnSelectTrue,	// Trigger tween when something becomes selected
		OnSelectFalse,	// Trigger tween when something becomes deselected
	}
}
