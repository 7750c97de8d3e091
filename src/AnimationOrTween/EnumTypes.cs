/*
 * Declares four enumerations used for animation and tween playback. Direction and DisableCondition
 * share the signed scheme -1 reverse, 0 none, 1 forward; Trigger lists input events.
 */
using UnityEngine;

namespace AnimationOrTween
{
#region AnimationOrTween Enumeration

public enum Direction
{
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}

public enum EnableCondition
{
	DoNothing = 0,
	EnableThenPlay = 1,
	IgnoreDisabledState = 2,
}

public enum DisableCondition
{
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}

public enum Trigger
{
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

#endregion
}
