/*
 * Checks the log viewer: a Debug.Log line shows on the IMGUI screen after a frame. Tapping Export,
 * which takes effect in the next OnGUI pass, writes the log to lastTestRunLogs.txt.
 */
using System.IO;
using LionStudios.Runtime.Debugging;
using StandIn;
using UnityEngine;
using Xunit;

public class LoggerTests : Scene
{
	[Fact]
	public void ViewerShowsACapturedLineAndExportWritesIt()
	{
		Debug.Log("player reached level 3");
		LionLogger.Show();
		Frames(1);
		Assert.Contains(Host.Screen, line => line.EndsWith("[LOG]:player reached level 3"));

		var path = Path.Combine(Application.persistentDataPath, "lastTestRunLogs.txt");
		File.Delete(path);
		Host.TapButton("Export");
		Frames(1);
		Assert.Contains("player reached level 3", File.ReadAllText(path));
		LionLogger.Hide();
	}
}
