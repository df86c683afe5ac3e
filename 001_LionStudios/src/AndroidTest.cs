/*
 * Asks a Java helper, through Unity's Android bridge, about an app whose package matches this
 * game's own identifier, and logs the answer. CallTestMethod builds the helper once through
 * TestClass, which gets the Java singleton and initializes it with the current Unity activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class AndroidTest : MonoBehaviour
{
    AndroidJavaObject _AndroidJavaObject;
    /// <summary>
    /// Gets the instance through the static getInstance and passes the current activity to the
    /// static initialize. CallTestMethod caches the result in _AndroidJavaObject, so this runs only
    /// on the first call.
    /// </summary>
    AndroidJavaObject TestClass()
    {
        AndroidJavaObject CurrentActivity = GetCurrentActivity();

        AndroidJavaClass jc = new AndroidJavaClass("com.lionstudios.androidlibrary.GetMoreAppsUtility");
        AndroidJavaObject obj = jc.CallStatic<AndroidJavaObject>("getInstance");

        obj.CallStatic("initialize", CurrentActivity);
        
        return obj;
    }
    
    public void CallTestMethod()
    {
        if(_AndroidJavaObject == null)
            _AndroidJavaObject = TestClass();
        
        string pkgString = Application.identifier;
        AndroidJavaObject CurrentActivity = GetCurrentActivity();
        bool hasApp = _AndroidJavaObject.Call<bool>("hasApp", pkgString);
        Debug.Log("hasApp " + hasApp + " pkgString " + pkgString + " CurrentActivity " + CurrentActivity);
    }

    /// <summary>
    /// Reads the static currentActivity field of Unity's player class and creates a new Java class
    /// handle on each call.
    /// </summary>
    static AndroidJavaObject GetCurrentActivity()
    {
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
        return activity;
    }
}
