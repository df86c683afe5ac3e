using System;
using System.IO;
using UnityEngine;

namespace LionStudios.GDPR
{
	/// <summary>
	/// A record saved on the device. Load reads the saved one; where nothing is saved, the data of
	/// the DefaultDataContainer in Resources, else a new T.
	/// </summary>
	[Serializable]
	public abstract class PersistentData<T> : IPersistentData where T : PersistentData<T>, new()
	{
		[SerializeField] private string _InstanceId;

		static string FilePath => Path.Combine(Application.persistentDataPath, typeof(T).FullName + ".json");

		public static T Load()
		{
			if (File.Exists(FilePath))
				return JsonUtility.FromJson<T>(File.ReadAllText(FilePath));
			var container = Resources.Load<DefaultDataContainer<T>>(DefaultDataContainer<T>.DefaultPlayerDataPath);
			return container != null ? (T)container.GetData() : new T();
		}

		public void SaveLocal()
		{
			File.WriteAllText(FilePath, JsonUtility.ToJson(this));
		}

		public string GetCollection()
		{
			return typeof(T).FullName;
		}

		public string GetInstanceId()
		{
			return _InstanceId;
		}

		public bool CheckEqualGeneric(IPersistentData persistentData)
		{
			return persistentData != null && persistentData.GetCollection() == GetCollection() && persistentData.GetInstanceId() == GetInstanceId();
		}

		public void SetInstanceId(string instanceId)
		{
			_InstanceId = instanceId;
		}
	}
}
