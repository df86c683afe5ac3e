/*
 * Gives static access to one cross promo button. Awake records its child objects as the icons and
 * its RectTransform into static fields, so every other method needs Awake to have run first, and
 * the last button to wake is the one they drive.
 */
using UnityEngine;

/// <summary>
/// The cross promo's button: its child objects are the app icons.
/// </summary>
[RequireComponent(typeof(LionTextureLoader))]
public class LionGetMoreAppsButton : MonoBehaviour
{
	public static GameObject[] GameObjects;
	public static RectTransform Rect;

	void Awake()
	{
		GameObjects = new GameObject[transform.childCount];
		for (int i = 0; i < GameObjects.Length; i++)
			GameObjects[i] = transform.GetChild(i).gameObject;
		Rect = GetComponent<RectTransform>();
	}

	public static void Show()
	{
		foreach (var icon in GameObjects)
			icon.SetActive(true);
	}

	public static void Hide()
	{
		foreach (var icon in GameObjects)
			icon.SetActive(false);
	}

	public static void SetPositionPercentages(float xPercentage, float yPercentage)
	{
		// Percentages become pixels: on a 1000 by 2000 screen, 80 and 10 give an anchored position
		// of (800, 200).
		Rect.anchoredPosition = new Vector2(Screen.width * xPercentage / 100f, Screen.height * yPercentage / 100f);
	}

	public static void SetSizePercentages(float widthPercentage, float heightPercentage)
	{
		Rect.sizeDelta = new Vector2(Screen.width * widthPercentage / 100f, Screen.height * heightPercentage / 100f);
	}
}
