// Stand-in for Unity's serializer (namespace UnityEngine): JsonUtility over the fields Unity
// serializes (public or [SerializeField]), handing the JSON work on to System.Text.Json, and the
// field filling and copying that AddComponent, CreateInstance and Instantiate do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	public static class JsonUtility
	{
		/// <summary>
		/// Enums are written and read as their names here, while Unity's JsonUtility uses their
		/// integer values.
		/// </summary>
		static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

		public static string ToJson(object obj)
		{
			var node = new JsonObject();
			// Public Dictionary fields are written here as JSON objects, while Unity's JsonUtility
			// leaves dictionaries out.
			foreach (var field in SerializedFields.Fields(obj.GetType()).Where(f => !SerializedFields.IsReference(f.FieldType)))
				node[field.Name] = JsonSerializer.SerializeToNode(field.GetValue(obj), field.FieldType, Options);
			return node.ToJsonString();
		}

		public static T FromJson<T>(string json)
		{
			// Any T is created here, including UnityEngine.Object subclasses, which Unity's
			// FromJson refuses; in Unity those can only be filled through FromJsonOverwrite.
			var obj = (T)Activator.CreateInstance(typeof(T), true);
			FromJsonOverwrite(json, obj);
			return obj;
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			using (var document = JsonDocument.Parse(json))
				Overwrite(document.RootElement, objectToOverwrite);
		}

		static void Overwrite(JsonElement json, object obj)
		{
			foreach (var field in SerializedFields.Fields(obj.GetType()).Where(f => !SerializedFields.IsReference(f.FieldType)))
			{
				if (!json.TryGetProperty(field.Name, out var value))
					continue;
				var current = field.GetValue(obj);
				if (value.ValueKind == JsonValueKind.Object && current != null && SerializedFields.IsSerializableClass(field.FieldType))
					Overwrite(value, current);
				else
					field.SetValue(obj, value.Deserialize(field.FieldType, Options));
			}
		}
	}

	static class SerializedFields
	{
		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (; type != null && type != typeof(Object) && type != typeof(object); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsNotSerialized && !field.IsInitOnly)
						yield return field;
		}

		internal static bool IsSerializableClass(Type type) => type.IsClass && type != typeof(string) && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type);

		internal static bool IsReference(Type type) => typeof(Object).IsAssignableFrom(type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : type);

		/// <summary>Sets null serialized strings, lists, arrays and [Serializable] classes to empty ones, as Unity's serializer does.</summary>
		internal static void FillEmpty(object obj, int depth)
		{
			if (depth > 7)
				return;
			foreach (var field in Fields(obj.GetType()))
			{
				var type = field.FieldType;
				var value = field.GetValue(obj);
				if (value == null)
				{
					if (type == typeof(string))
						value = "";
					else if (type.IsArray)
						value = Array.CreateInstance(type.GetElementType(), 0);
					else if ((type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) || IsSerializableClass(type) && type.GetConstructor(Type.EmptyTypes) != null)
						value = Activator.CreateInstance(type);
					field.SetValue(obj, value);
				}
				if (value != null && IsSerializableClass(type))
					FillEmpty(value, depth + 1);
			}
		}

		internal static void CopyFields(Object source, Object copy, Dictionary<Object, Object> map)
		{
			foreach (var field in Fields(source.GetType()))
				field.SetValue(copy, Map(field.GetValue(source), map));
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object reference)
				return map.TryGetValue(reference, out var copy) ? copy : reference;
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (var i = 0; i < copy.Length; i++)
					copy.SetValue(Map(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list)
					copy.Add(Map(item, map));
				return copy;
			}
			return value;
		}
	}
}
