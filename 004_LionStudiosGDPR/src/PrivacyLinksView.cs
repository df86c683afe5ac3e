/*
 * On each enable, destroys any existing PrivacyLink children, including inactive ones, then
 * creates one per configured privacy link.
 */
using UnityEngine;

namespace LionStudios.GDPR
{
	public class PrivacyLinksView : MonoBehaviour
	{
		private void OnEnable()
		{
			foreach (var link in GetComponentsInChildren<PrivacyLink>(true))
				Destroy(link.gameObject);
			foreach (var url in GDPRSettings.Get().privacyLinks)
				PrivacyLink.Create(transform, url);
		}
	}
}
