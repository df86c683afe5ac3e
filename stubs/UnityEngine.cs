// Stand-in for the Unity engine's core (namespace UnityEngine): objects, components and their
// lifecycle, assets, Application, Debug and Screen. Only what the packages, the example and the
// tests call; nothing is rendered. StandIn.Host drives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		internal bool _Destroyed;

		public virtual string name { get; set; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o._Destroyed;

		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Runs OnDisable, then the object compares equal to null (done at once, not at the frame's end).</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (var g in go.Subtree())
				{
					g._Destroyed = true;
					g.Components.ForEach(c => c._Destroyed = true);
				}
				// Only OnDisable runs here; Unity also calls OnDestroy on the destroyed scripts,
				// which nothing in this stub does.
				go.Sync();
				go.transform.SetParent(null);
				go.Subtree().ToList().ForEach(g => GameObject.All.Remove(g));
			}
			else if (obj is Component c)
			{
				c._Destroyed = true;
				c.gameObject.Sync();
				c.gameObject.Components.Remove(c);
			}
		}

		/// <summary>Copies a GameObject hierarchy with its components' serialized fields; references inside point at the copies.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			// An object that is neither a GameObject nor a Component, such as a ScriptableObject,
			// fails this cast, while Unity's Instantiate copies it.
			var root = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject.Building = true;
			var copy = Copy(root, null, map);
			copy.name = root.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Key is Component))
				SerializedFields.CopyFields(pair.Key, pair.Value, map);
			GameObject.Building = false;
			copy.Sync();
			return (T)map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name);
			go.SetActive(source.activeSelf);
			go.transform.SetParent(parent);
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (var component in source.Components.Skip(1))
				map[component] = go.AddComponent(component.GetType());
			foreach (var child in source.transform.Children)
				Copy(child.gameObject, go.transform, map);
			return go;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> All = new List<GameObject>();
		internal static bool Building;
		internal readonly List<Component> Components = new List<Component>();
		bool _Active = true;

		public GameObject(string name)
		{
			this.name = name;
			// Every GameObject gets a RectTransform here, while Unity gives a plain Transform
			// unless a UI component asks for a RectTransform.
			transform = new RectTransform { gameObject = this };
			Components.Add(transform);
			All.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => _Active;

		public bool activeInHierarchy => _Active && !_Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			_Active = value;
			Sync();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.Type) == null)
					AddComponent(require.Type);
			var component = (Component)Activator.CreateInstance(type, true);
			SerializedFields.FillEmpty(component, 0);
			component.gameObject = this;
			Components.Add(component);
			Sync();
			return component;
		}

		public Component GetComponent(Type type) => Components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public T[] GetComponents<T>() => Components.OfType<T>().ToArray();

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			Subtree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.Components.OfType<T>()).ToArray();

		internal IEnumerable<GameObject> Subtree() => new[] { this }.Concat(transform.Children.ToArray().SelectMany(c => c.gameObject.Subtree()));

		/// <summary>Runs Awake on first activation, then OnEnable/OnDisable as components start or stop running.</summary>
		internal void Sync()
		{
			if (Building)
				return;
			foreach (var behaviour in Components.OfType<MonoBehaviour>().ToArray())
			{
				if (activeInHierarchy && !behaviour._Destroyed && !behaviour._Awoken)
				{
					behaviour._Awoken = true;
					Host.Call(behaviour, "Awake");
				}
				var run = behaviour._Awoken && activeInHierarchy && !behaviour._Destroyed && behaviour.enabled;
				if (run != behaviour._Running)
				{
					behaviour._Running = run;
					Host.Call(behaviour, run ? "OnEnable" : "OnDisable");
				}
			}
			foreach (var child in transform.Children.ToArray())
				child.gameObject.Sync();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T[] GetComponents<T>() => gameObject.GetComponents<T>();

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
	}

	public class Behaviour : Component
	{
		[SerializeField] bool _Enabled = true;

		public bool enabled
		{
			get => _Enabled;
			set
			{
				_Enabled = value;
				gameObject.Sync();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _Awoken, _Running, _Started;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> Children = new List<Transform>();

		public Vector3 localEulerAngles;

		public Transform parent { get; private set; }

		public int childCount => Children.Count;

		public Transform GetChild(int index) => Children[index];

		/// <summary>
		/// worldPositionStays is ignored, so localEulerAngles stays as it was; when it is true,
		/// Unity changes the local values to keep the world pose.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			this.parent?.Children.Remove(this);
			this.parent = parent;
			parent?.Children.Add(this);
			gameObject.Sync();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

		public static ScriptableObject CreateInstance(Type type)
		{
			var instance = (ScriptableObject)Activator.CreateInstance(type, true);
			SerializedFields.FillEmpty(instance, 0);
			return instance;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) => this.text = text;

		public string text { get; }
	}

	public class Font : Object
	{
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) { }

		/// <summary>
		/// SetPixels, SetPixel and Apply keep nothing, unlike Unity, where they store the pixels
		/// and Apply uploads them.
		/// </summary>
		public void SetPixels(Color[] colors) { }

		public void SetPixel(int x, int y, Color color) { }

		public void Apply() { }
	}

	/// <summary>Reads the build output's Resources/ folder.</summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			var file = new[] { ".asset", ".txt", ".csv", ".json", ".bytes", ".png" }
				.Select(extension => Path.Combine(AppContext.BaseDirectory, "Resources", path + extension)).FirstOrDefault(File.Exists);
			if (file == null)
				return null;
			// Only ScriptableObject .asset files, which are read as JSON, TextAsset and Texture2D
			// load here; any other T gives null even when a file exists, and a loaded Texture2D is
			// empty, unlike Unity, which loads any asset type with its content.
			Object asset = null;
			if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)) && file.EndsWith(".asset"))
			{
				asset = ScriptableObject.CreateInstance(typeof(T));
				JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
			}
			else if (typeof(T) == typeof(TextAsset))
				asset = new TextAsset(File.ReadAllText(file));
			else if (typeof(T) == typeof(Texture2D) && file.EndsWith(".png"))
				asset = new Texture2D(0, 0);
			if (asset != null)
				asset.name = Path.GetFileName(path);
			return (T)asset;
		}

		/// <summary>
		/// Any path gives a new empty asset with that name, while Unity returns only the engine's
		/// own built-in assets and fails for other paths.
		/// </summary>
		public static T GetBuiltinResource<T>(string path) where T : Object, new() => new T { name = path };
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish,
		French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish,
		Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
		ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		/// <summary>
		/// Unity reads the bundle identifier from the player settings; here it is built from the
		/// entry assembly's name, and ends after the prefix when there is no entry assembly.
		/// </summary>
		public static string identifier => "com.example." + Assembly.GetEntryAssembly()?.GetName().Name.ToLowerInvariant();

		/// <summary>The process culture's language ("Chinese (Simplified)" reads as ChineseSimplified); Unknown where none fits.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				for (var culture = CultureInfo.CurrentUICulture; culture.Name != ""; culture = culture.Parent)
					if (Enum.TryParse(new string(culture.EnglishName.Where(char.IsLetter).ToArray()), out SystemLanguage language))
						return language;
				return SystemLanguage.Unknown;
			}
		}

		public static bool isEditor => false;

		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName;

		/// <summary>The device's browser is not rebuilt: the address is printed.</summary>
		public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);

		internal static void Log(object message, LogType type)
		{
			Console.WriteLine(message);
			logMessageReceived?.Invoke(message?.ToString(), Environment.StackTrace, type);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Application.Log(message, LogType.Log);

		public static void LogWarning(object message) => Application.Log(message, LogType.Warning);

		public static void LogError(object message) => Application.Log(message, LogType.Error);
	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() => Environment.StackTrace;
	}

	public static class Screen
	{
		/// <summary>
		/// This is a fixed 1080 by 1920 size, unlike Unity, which reports the current screen or
		/// window size.
		/// </summary>
		public static int width { get; } = 1080;
		public static int height { get; } = 1920;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color grey => new Color(0.5f, 0.5f, 0.5f);

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }

		public int order { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type Type;

		public RequireComponent(Type requiredComponent) => Type = requiredComponent;
	}

	public enum RuntimeInitializeLoadType { AfterSceneLoad, BeforeSceneLoad }

	[AttributeUsage(AttributeTargets.Method)]
	public class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
		internal readonly RuntimeInitializeLoadType LoadType;

		public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) => LoadType = loadType;
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field)]
	public class FormerlySerializedAsAttribute : Attribute
	{
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}

namespace UnityEngine.Networking
{
	/// <summary>CrossPromo opens this namespace and uses nothing from it; the type only makes it exist.</summary>
	internal static class NamespacePlaceholder { }
}
