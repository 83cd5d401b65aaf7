namespace AnimationOrTween
{
	/// <summary>
	/// What to do with an origin animation that has an inactive target.
	/// </summary>
	public enum DisableCondition
	{
		/// <summary>
		/// Values follow Direction: disable only after a play in the matching direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
