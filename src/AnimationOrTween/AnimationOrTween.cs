using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Possible actions to perform when something happens.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// The order sets each member's integer value, so inserting members shifts later values.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// Play direction: forward, reverse, or toggle.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The integer values are signs: -1 backward, 1 forward, 0 toggles.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What should happen if the tweener is disabled?
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}

	/// <summary>
	/// What to do when the tweener has finished?
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction: the sign selects which finished direction disables.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
