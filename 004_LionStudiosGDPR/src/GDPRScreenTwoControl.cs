using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.GDPR {
	public class GDPRScreenTwoControl : MonoBehaviour {
		/// <summary>
		/// Private yet serialized, so both layout groups can be wired in the Inspector.
		/// </summary>
		[SerializeField] private VerticalLayoutGroup _vertical;
		[SerializeField] private HorizontalLayoutGroup _horizontal;

		private void Start() {}

		private void Update() {}

		private void EnforceScreen() {}
	}
}
