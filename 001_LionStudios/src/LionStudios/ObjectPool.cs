using System.Collections.Generic;

namespace LionStudios {
	/// <summary>
	/// Static members exist once per closed T, so each type has its own pool.
	/// </summary>
	public static class ObjectPool<T> where T : class, new() {
		public static List<T> ObjectsAvailable;

		public static T GetObject() {
			return null;
		}

		public static void ReturnObject(T obj) { }

		public static void ReturnObjects(IEnumerable<T> objects) { }
	}
}
