// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass) and for the Java
// classes that it reaches: the bridge finds the C# class named as the Java class (namespace and
// class name as in Java) and calls it through reflection. The stand-in device holds only the
// running app, Application.identifier.
using System;
using System.Linq;
using UnityEngine;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly object _Object;
		readonly Type _Class;

		internal AndroidJavaObject(object obj, Type type)
		{
			_Object = obj;
			_Class = type;
		}

		public T Call<T>(string methodName, params object[] args) => Invoke<T>(_Object, methodName, args);

		public T CallStatic<T>(string methodName, params object[] args) => Invoke<T>(null, methodName, args);

		public void CallStatic(string methodName, params object[] args) => Invoke<object>(null, methodName, args);

		public T GetStatic<T>(string fieldName) => Wrap<T>(_Class.GetField(fieldName).GetValue(null));

		T Invoke<T>(object target, string methodName, object[] args) =>
			Wrap<T>(_Class.GetMethod(methodName).Invoke(target, args.Select(a => a is AndroidJavaObject o ? o._Object : a).ToArray()));

		static T Wrap<T>(object result) => typeof(T) == typeof(AndroidJavaObject) && result != null ? (T)(object)new AndroidJavaObject(result, result.GetType()) : (T)result;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className, true)) { }
	}
}

namespace android.app
{
	public class Activity
	{
		public string getPackageName() => Application.identifier;
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static android.app.Activity currentActivity = new android.app.Activity();
	}
}

namespace com.lionstudios.androidlibrary
{
	public class GetMoreAppsUtility
	{
		static readonly GetMoreAppsUtility _Instance = new GetMoreAppsUtility();
		static android.app.Activity _Activity;

		public static GetMoreAppsUtility getInstance() => _Instance;

		public static void initialize(android.app.Activity activity) => _Activity = activity;

		/// <summary>Whether the package is installed: the device holds only the activity's own app.</summary>
		public bool hasApp(string packageName) => _Activity != null && _Activity.getPackageName() == packageName;
	}
}
