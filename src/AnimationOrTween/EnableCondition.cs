namespace AnimationOrTween
{
// If there is an animation attached, how will it be affected?
	public enum EnableCondition
	{
		/// <summary>
		/// Controls whether a disabled target is enabled before playing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
