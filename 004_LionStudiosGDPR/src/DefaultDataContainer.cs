/*
 * Asset holding one serialized default data object of type T, returned as IPersistentData by
 * GetData.
 */
using UnityEngine;

namespace LionStudios.GDPR {
	public class DefaultDataContainer<T> : ScriptableObject, IDefaultDataContainer where T : PersistentData<T>, new() {
		public const string DefaultPlayerDataPath = "DefaultPlayerData";
		public T data;

		public IPersistentData GetData() {
			return data;
		}
	}
}
