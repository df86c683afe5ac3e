using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.GDPR {
	public class GDPRScreenTwoControl : MonoBehaviour {
		/// <summary>
		/// Private yet serialized, so both layout groups can be wired in the Inspector.
		/// </summary>
		[SerializeField] private VerticalLayoutGroup _vertical;
		[SerializeField] private HorizontalLayoutGroup _horizontal;

		private void Start() {
			EnforceScreen();
		}

		private void Update() {
			EnforceScreen();
		}

		/// <summary>
		/// The vertical layout in portrait, the horizontal one in landscape.
		/// </summary>
		private void EnforceScreen() {
			bool portrait = Screen.height > Screen.width;
			_vertical.enabled = portrait;
			_horizontal.enabled = !portrait;
		}
	}
}
