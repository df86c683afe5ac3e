using System.Collections.Generic;

namespace LionStudios {
	/// <summary>
	/// An analytics event as its subscribers get it: its name and its parameters.
	/// </summary>
	public class LionGameEvent {
		public string eventName;
		public Dictionary<string, object> eventParams;
	}
}
