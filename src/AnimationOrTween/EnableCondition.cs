using UnityEngine;
using System;

namespace AnimationOrTween
{
	/// <summary>
	/// This enum describes what happens when you start using the animation.
	/// </summary>

	[Serializable]
	public enum EnableCondition
	{
		/// <summary>
		/// Nothing will be done.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// The GameObject will be enabled and the animation will proceed according to the tween factor.
		/// If the tween factor goes above 1 (start playing forward), the animation will play from the start.
		/// If the tween factor goes below 0 (start playing in reverse), the animation will play from the end.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// The animation will proceed according to its current tween factor if the GameObject is already enabled.
		/// </summary>

		IgnoreDisabledState = 2,
	}
}
