/*
 * Checks the app-installed query through the Android bridge. AndroidTest logs hasApp as true for
 * the running app's own identifier, and a direct call for any other package gives false.
 */
using UnityEngine;
using Xunit;

public class AndroidTests : Scene
{
	[Fact]
	public void HasAppIsTrueForTheRunningAppOnly()
	{
		new GameObject("Android").AddComponent<AndroidTest>().CallTestMethod();
		Assert.Contains(Logs, line => line.StartsWith("hasApp True pkgString " + Application.identifier));

		var utility = new AndroidJavaClass("com.lionstudios.androidlibrary.GetMoreAppsUtility").CallStatic<AndroidJavaObject>("getInstance");
		Assert.False(utility.Call<bool>("hasApp", "com.example.notinstalled"));
	}
}
