/*
 * ScriptableObject asset holding one serialized default T, handed out as IPersistentData through
 * IDefaultDataContainer.
 */
using LionStudios.GDPR;
using UnityEngine;

namespace LionStudios {
	public class DefaultDataContainer<T> : ScriptableObject, IDefaultDataContainer
		where T : PersistentData<T>, new() {
		public const string DefaultPlayerDataPath = "DefaultPlayerData";

		public T data;

		public IPersistentData GetData() {
			return data;
		}
	}
}
