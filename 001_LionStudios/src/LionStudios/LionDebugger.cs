using UnityEngine;

namespace LionStudios.Debugging
{
	/// <summary>
	/// The debugger prefab's component, as LionSettings.Debugging.Prefab names it.
	/// </summary>
	public class LionDebugger : MonoBehaviour
	{
	}
}
