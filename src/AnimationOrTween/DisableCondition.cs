namespace AnimationOrTween
{
	/// <summary>
	/// This enum describes what happens at the end of the animation.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable the game object when animation finishes playing in reverse.
		/// For example if you were showing a panel, at the end of the animation the panel would be hidden.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Nothing will be done.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the game object when animation finishes playing forward.
		/// </summary>

		DisableAfterForward = 1,
	}
}
