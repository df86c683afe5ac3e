/*
 * Declares data that saves locally, names its collection and instance id, and compares itself.
 */
namespace LionStudios.GDPR
{
	public interface IPersistentData
	{
		void SaveLocal();

		string GetCollection();

		string GetInstanceId();

		bool CheckEqualGeneric(IPersistentData persistentData);

		void SetInstanceId(string instanceId);
	}
}
