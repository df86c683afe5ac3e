/*
 * Declares a source that hands out an IPersistentData record through GetData.
 */
namespace LionStudios.GDPR
{
	public interface IDefaultDataContainer
	{
		IPersistentData GetData();
	}
}
