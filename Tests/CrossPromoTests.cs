/*
 * Checks the cross promo built from a GameObject with child icons and a CrossPromo component. Its
 * placement comes from the LionSettings asset, and it shows only after a frame, once the texture
 * loader has run its Update.
 */
using System.Linq;
using LionStudios;
using UnityEngine;
using Xunit;

public class CrossPromoTests : Scene
{
	static GameObject NewCrossPromo(int icons)
	{
		var crossPromo = new GameObject("CrossPromo");
		for (int i = 0; i < icons; i++)
			new GameObject("Icon").transform.SetParent(crossPromo.transform);
		crossPromo.AddComponent<CrossPromo>();
		return crossPromo;
	}

	[Fact]
	public void SettingsAreReadFromTheAsset()
	{
		Assert.Equal(80, LionSettingsManager.Instance.Settings.CrossPromoXPosition);
		Assert.Equal("rewarded-unit", LionSettings.AppLovin.RewardedAdUnitId);
	}

	[Fact]
	public void ShownAtTheSettingsPlaceAfterTheFirstTexture()
	{
		NewCrossPromo(2);
		// Not shown yet: no frame has run, so no texture has loaded.
		Assert.False(CrossPromo.Active);
		Frames(1);
		Assert.True(CrossPromo.Active);
		// The asset's x of 80 gives 80 percent of the screen width, and the height comes out at 8
		// percent of the screen height.
		Assert.Equal(Screen.width * 0.8f, LionGetMoreAppsButton.Rect.anchoredPosition.x, 3);
		Assert.Equal(Screen.height * 0.08f, LionGetMoreAppsButton.Rect.sizeDelta.y, 3);
		Assert.Equal(5, LionGetMoreAppsButton.Rect.localEulerAngles.z);
		Assert.True(LionGetMoreAppsButton.GameObjects.All(icon => icon.activeSelf));
	}

	[Fact]
	public void SwitchesItselfOffWithNoIcons()
	{
		var crossPromo = NewCrossPromo(0);
		// With no child icons, the promo switches its own GameObject off within two frames.
		Frames(2);
		Assert.False(crossPromo.activeSelf);
	}

	[Fact]
	public void PromoOpenBeforeADisableShowsAgainOnEnable()
	{
		var crossPromo = NewCrossPromo(1);
		Frames(1);
		// Disabling hides the promo, and enabling shows it again with its icons on, without
		// waiting for another frame.
		crossPromo.SetActive(false);
		Assert.False(CrossPromo.Active);
		crossPromo.SetActive(true);
		Assert.True(CrossPromo.Active);
		Assert.True(LionGetMoreAppsButton.GameObjects[0].activeSelf);
	}
}
