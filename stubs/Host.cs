// The stand-in's own handle for a host program (not Unity's API): it does the engine's part of
// a run. Boot runs the [RuntimeInitializeOnLoadMethod] hooks, Frame runs one frame (Start,
// Update, OnGUI), TapButton and Click are the player's taps, Reset ends the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

namespace StandIn
{
	public static class Host
	{
		static bool _Booted;

		public static void Boot()
		{
			if (_Booted)
				return;
			_Booted = true;
			var hooks = Assembly.Load("Assembly-CSharp").GetTypes()
				.SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Select(m => (Method: m, Hook: m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()))
				.Where(h => h.Hook != null).OrderByDescending(h => h.Hook.LoadType);
			foreach (var hook in hooks)
				hook.Method.Invoke(null, null);
		}

		public static void Frame()
		{
			var live = GameObject.All.ToArray().SelectMany(g => g.Components.OfType<MonoBehaviour>()).Where(b => b._Running).ToArray();
			foreach (var behaviour in live.Where(b => b._Running && !b._Started))
			{
				behaviour._Started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in live.Where(b => b._Running))
				Call(behaviour, "Update");
			GUI.Drawn.Clear();
			foreach (var behaviour in live.Where(b => b._Running))
				Call(behaviour, "OnGUI");
		}

		/// <summary>The texts that the last OnGUI pass drew.</summary>
		public static IReadOnlyList<string> Screen => GUI.Drawn;

		/// <summary>The IMGUI button with this text returns true in the next OnGUI pass.</summary>
		public static void TapButton(string text) => GUI.Tapped = text;

		/// <summary>A tap on a UI object: its IPointerClickHandlers get it, where an EventSystem runs.</summary>
		public static void Click(GameObject target)
		{
			if (EventSystem.current == null)
				return;
			foreach (var handler in target.GetComponents<IPointerClickHandler>())
				handler.OnPointerClick(new PointerEventData(EventSystem.current));
		}

		public static void Reset()
		{
			foreach (var root in GameObject.All.Where(g => g.transform.parent == null).ToArray())
				UnityEngine.Object.Destroy(root);
			GUI.Tapped = null;
		}

		internal static void Call(object target, string method)
		{
			for (var type = target.GetType(); type != null; type = type.BaseType)
			{
				var found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (found != null)
				{
					found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
