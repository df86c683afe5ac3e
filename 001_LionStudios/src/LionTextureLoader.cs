using UnityEngine;

/// <summary>
/// Loads the cross promo icons' texture and tells once, when the first one has loaded. It loads
/// in Update, after every Start has run, as a download would finish.
/// </summary>
public class LionTextureLoader : MonoBehaviour
{
	public static event System.Action OnFirstTextureLoaded;

	Texture2D _Texture;

	void Update()
	{
		if (_Texture != null)
			return;
		_Texture = Resources.Load<Texture2D>("LionCrossPromoIcon");
		if (_Texture != null && OnFirstTextureLoaded != null)
			OnFirstTextureLoaded();
	}
}
