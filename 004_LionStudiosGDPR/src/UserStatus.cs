namespace LionStudios.GDPR
{
	/// <summary>
	/// Whether the GDPR applies to the player.
	/// </summary>
	public enum UserStatus
	{
		Unknown,
		Applies,
		DoesNotApply
	}
}
