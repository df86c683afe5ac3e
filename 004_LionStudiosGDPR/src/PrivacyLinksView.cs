using UnityEngine;

namespace LionStudios.GDPR
{
	public class PrivacyLinksView : MonoBehaviour
	{
		/// <summary>
		/// Runs every time the view is enabled, not just once.
		/// </summary>
		private void OnEnable()
		{
		}
	}
}
