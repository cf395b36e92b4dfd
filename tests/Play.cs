using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each test starts the game afresh: no objects, saved progress in a file of its own, the build
/// list of the example registered, and drives it with the example's typed commands.
/// </summary>
public abstract class Play : IDisposable
{
	static bool registered;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected Play()
	{
		Host.Reset();
		Host.PrefsPath = prefs;
		PlayerPrefs.DeleteAll();
		Host.Network = true;
		Host.Language = SystemLanguage.English;
		if (!registered) { Program.Register(); registered = true; }
	}

	public void Dispose() { Host.Reset(); File.Delete(prefs); }

	/// <summary>Runs the typed commands, as the example reads them.</summary>
	protected static string Type(params string[] lines) => string.Concat(lines.Select(Program.Run));

	protected static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name);
}
