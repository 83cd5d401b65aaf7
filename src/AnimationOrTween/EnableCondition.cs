namespace AnimationOrTween
{
	/// <summary>
	/// What to do with an origin animation that has an inactive target.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Decides whether an inactive target is enabled before the animation plays.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
