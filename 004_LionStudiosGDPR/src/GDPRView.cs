using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LionStudios.GDPR {
	public class GDPRView : MonoBehaviour {
		[SerializeField] private List<Image> backgroundImageList;
		[SerializeField] private List<Image> secondaryImageList;
		[SerializeField] private List<Image> borderImageList;
		[SerializeField] private List<Text> titleTextList;
		[SerializeField] private List<Text> textList;
		/// <summary>
		/// Not serialized, so it starts null on every new instance.
		/// </summary>
		private Text[] fullTextList;
		/// <summary>
		/// Not serialized, so it starts at 0 on every new instance.
		/// </summary>
		private float lastScale;
		private EventSystem _tmpEventSystem;

		/// <summary>
		/// Provides a temporary EventSystem while there is none, so that the prompt can be tapped.
		/// </summary>
		private void Awake() {
			fullTextList = GetComponentsInChildren<Text>(true);
			if (EventSystem.current == null) _tmpEventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
		}

		private void Start() {
			UpdateFormatting();
		}

		private void OnDisable() {
			if (_tmpEventSystem != null) Destroy(_tmpEventSystem.gameObject);
		}

		public void UpdateFormatting() {
			var settings = GDPRSettings.Get();
			foreach (var image in backgroundImageList) image.color = settings.backgroundColor;
			foreach (var image in secondaryImageList) image.color = settings.secondaryColor;
			foreach (var image in borderImageList) image.enabled = settings.showBorders;
			foreach (var text in titleTextList) {
				text.color = settings.titleFontColor;
				text.font = settings.font;
			}
			foreach (var text in textList) {
				text.color = settings.baseFontColor;
				text.font = settings.font;
			}
			ScaleFonts(settings.fontScale);
		}

		/// <summary>
		/// Scales every text's font size by newScale relative to the last scale applied; the first
		/// scale starts from the texts' own sizes.
		/// </summary>
		public void ScaleFonts(float newScale) {
			float previousScale = lastScale == 0 ? 1 : lastScale;
			foreach (var text in fullTextList) text.fontSize = (int)System.Math.Round(text.fontSize * newScale / previousScale);
			lastScale = newScale;
		}
	}
}
