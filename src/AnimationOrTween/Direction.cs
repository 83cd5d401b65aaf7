namespace AnimationOrTween
{
	/// <summary>
	/// Playback direction.
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// The sign gives the direction; Toggle flips the current one.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
