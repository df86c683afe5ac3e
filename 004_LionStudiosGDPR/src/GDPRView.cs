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

		private void Awake() {}

		private void Start() {}

		private void OnDisable() {}

		public void UpdateFormatting() {}

		public void ScaleFonts(float newScale) {}
	}
}
