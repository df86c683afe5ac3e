using UnityEngine;

namespace LionStudios
{
	/// <summary>
	/// A base button that shows a rewarded video ad.
	/// </summary>
	public abstract class RewardedAdButton : AdButton
	{
		/// <summary>
		/// Sealed so that subclasses of rewarded buttons cannot change how loading works.
		/// </summary>
		protected sealed override void Load()
		{
		}

		protected sealed override void Show()
		{
		}
	}
}
