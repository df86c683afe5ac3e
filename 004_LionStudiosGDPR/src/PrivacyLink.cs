using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.GDPR
{
	public class PrivacyLink : Button
	{
		/// <summary>
		/// Static, so one font is shared by every link instance.
		/// </summary>
		private static Font _Font;

		public static void Create(Transform parent, string url)
		{
		}
	}
}
