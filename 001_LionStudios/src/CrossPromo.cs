using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

[RequireComponent(typeof(LionGetMoreAppsButton))]
[RequireComponent(typeof(Image))]
public class CrossPromo : MonoBehaviour 
{
	#region Singleton
	
	static CrossPromo _Singleton;
	static CrossPromo Singleton
	{
		get { return _Singleton; }
	}
	
	#endregion
	
	#region Events
	
	public static event System.Action OnCrossPromoShownEvent;
	public static event System.Action OnCrossPromoHiddenEvent;
	
	#endregion
	
	#region Fields
	
	bool _CrossPromoWasOpen;
	
	bool _Active;
	public static bool Active { get { return Singleton._Active; } }
	
	#endregion
	
	#region Public methods

	public static void Show()
    {
		var settings = LionSettingsManager.Instance.Settings;
		 
        Show(settings.CrossPromoXPosition, settings.CrossPromoYPosition, settings.CrossPromoWidthPercentage, settings.CrossPromoHeightPercentage, settings.CrossPromoRotation);
    }
	
	public static void Show(float xPercentage, float yPercentage, float widthPercentage, float heightPercentage, float rotation)
	{
		Singleton.ShowCrossPromo(xPercentage, yPercentage, widthPercentage, heightPercentage, rotation);
	}

	public static void Hide()
	{
		LionAnalytics.CrossPromoButtonTapEvent();
		LionAnalytics.CrossPromoClose();
			
		Singleton.HideCrossPromo();
	}
	
	#endregion
	
	#region Private methods
	
	void Awake()
	{
		_Singleton = this;
		
#if !UNITY_ANDROID
		gameObject.SetActive(false);
		return;
#endif
	}
	
	void Start()
	{
	    
	    if (LionGetMoreAppsButton.GameObjects == null || LionGetMoreAppsButton.GameObjects.Length == 0)
	    {
			gameObject.SetActive(false);
			return;
	    }
	    
	    // Show Cross promo by default
	    LionTextureLoader.OnFirstTextureLoaded += ShowCrossPromo; // load 1st texture and then show
	    
	    ModifyPlaceholderImage();
	}
	
	private void ModifyPlaceholderImage()
	{
		// remove raycast on the background of cross-promo
		// because we don't want to receive clicks on it
		var m = GetComponents<Image>();
		
		foreach(Image img in m)
		{
			img.raycastTarget = false;
		}
	}
	
	void OnDisable()
	{
		// Keep whether it was open, so that OnEnable shows it again.
		bool wasOpen = _CrossPromoWasOpen;
		HideCrossPromo();
		_CrossPromoWasOpen = wasOpen;
	}
	
	void OnEnable()
	{
		if (_CrossPromoWasOpen)
		{
			ShowCrossPromo();
		}
	}
	
	public void ShowCrossPromo()
    {
		var settings = LionSettingsManager.Instance.Settings;
		 
        ShowCrossPromo(settings.CrossPromoXPosition, settings.CrossPromoYPosition, settings.CrossPromoWidthPercentage, settings.CrossPromoHeightPercentage, settings.CrossPromoRotation);
    }
	
    
    public void ShowCrossPromo(float xPercentage, float yPercentage, float widthPercentage, float heightPercentage, float rotation)
    {
        _Active = true;
        
        _CrossPromoWasOpen = true;

        LionGetMoreAppsButton.Hide();
        
	    LionGetMoreAppsButton.SetPositionPercentages(xPercentage, yPercentage);
	    LionGetMoreAppsButton.SetSizePercentages(widthPercentage, heightPercentage);
	
		LionGetMoreAppsButton.Rect.localEulerAngles = new Vector3(0, 0, rotation);
		
	    LionGetMoreAppsButton.Show();
		
		if(OnCrossPromoShownEvent != null)
			OnCrossPromoShownEvent();
    }
    
    public void HideCrossPromo()
    {
        _Active = false;
        
        LionGetMoreAppsButton.Hide();
        
        _CrossPromoWasOpen = false;
		
		if(OnCrossPromoHiddenEvent != null)
            OnCrossPromoHiddenEvent();
    }
	#endregion
}
