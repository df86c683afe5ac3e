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

		/// <summary>
		/// A button under the parent that shows the address and opens it when tapped.
		/// </summary>
		public static void Create(Transform parent, string url)
		{
			if (_Font == null)
				_Font = Resources.GetBuiltinResource<Font>("Arial.ttf");
			var link = new GameObject(url).AddComponent<PrivacyLink>();
			link.transform.SetParent(parent, false);
			var text = link.gameObject.AddComponent<Text>();
			text.font = _Font;
			text.text = url;
			link.onClick.AddListener(() => Application.OpenURL(url));
		}
	}
}
