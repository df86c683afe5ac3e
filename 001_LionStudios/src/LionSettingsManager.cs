using LionStudios;

/// <summary>
/// Hands out the one LionSettings asset.
/// </summary>
public class LionSettingsManager
{
	public static readonly LionSettingsManager Instance = new LionSettingsManager();

	public LionSettings Settings => LionSettings.Get();
}
