/*
 * Keeps one static list of reusable instances for each closed type T. GetObject pops from the end
 * of the list, and returned objects are appended there.
 */
using System.Collections.Generic;

namespace LionStudios {
	public static class ObjectPool<T> where T : class, new() {
		public static List<T> ObjectsAvailable;

		public static T GetObject() {
			// The list stays null until the first return, so an absent or empty pool constructs a
			// new T.
			if (ObjectsAvailable == null || ObjectsAvailable.Count == 0) return new T();
			T obj = ObjectsAvailable[ObjectsAvailable.Count - 1];
			ObjectsAvailable.RemoveAt(ObjectsAvailable.Count - 1);
			return obj;
		}

		public static void ReturnObject(T obj) {
			if (ObjectsAvailable == null) ObjectsAvailable = new List<T>();
			ObjectsAvailable.Add(obj);
		}

		public static void ReturnObjects(IEnumerable<T> objects) {
			foreach (T obj in objects) ReturnObject(obj);
		}
	}
}
