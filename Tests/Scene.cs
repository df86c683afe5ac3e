using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene of a booted engine on an English device, and can read what
/// was logged.
/// </summary>
public abstract class Scene : IDisposable
{
	protected readonly List<string> Logs = new List<string>();

	protected Scene()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Host.Boot();
		Host.Reset();
		Application.logMessageReceived += OnLog;
	}

	void OnLog(string message, string stackTrace, LogType type) => Logs.Add(message);

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame();
	}

	protected static void WriteResource(string fileName, string text) =>
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", fileName), text);

	public void Dispose() => Application.logMessageReceived -= OnLog;
}
