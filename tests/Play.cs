using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each test starts the game afresh: no objects, saved progress in a file of its own, the build
/// list of the example registered, and drives it with the example's typed commands.
/// </summary>
public abstract class Play : IDisposable
{
	static bool registered;
	static Dictionary<FieldInfo, object> firstStatics;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected Play()
	{
		Host.Reset();
		Host.PrefsPath = prefs;
		PlayerPrefs.DeleteAll();
		Host.Network = true;
		Host.Language = SystemLanguage.English;
		if (!registered) { Program.Register(); registered = true; }
		// A test is a fresh start of the program: the scripts' statics go back to their first values.
		var statics = typeof(MainMenu).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly);
		firstStatics ??= statics.ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));
		foreach (var (f, v) in firstStatics) f.SetValue(null, v is Array a ? a.Clone() : v);
	}

	public void Dispose() { Host.Reset(); File.Delete(prefs); }

	/// <summary>Runs the typed commands, as the example reads them.</summary>
	protected static string Type(params string[] lines) => string.Concat(lines.Select(Program.Run));

	protected static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name);
	protected static bool Shown(string name) => Host.Objects.Any(g => g.name == name && g.activeInHierarchy);

	/// <summary>The digits a read-out (a1, Price) shows.</summary>
	protected static string Digits(string counter) => string.Concat(Enumerable.Range(1, 5).Select(i => Find(counter + "[" + i + "]").GetComponent<SpriteRenderer>().sprite?.name));

	/// <summary>The tap that picks level n on the level map.</summary>
	protected static string LevelTap(int n) => FormattableString.Invariant($"tap {0.1 + 0.2 * ((n - 1) % 5)} {0.25 + 0.1 * ((n - 1) / 5)}");

	/// <summary>Frames run until the condition holds, at most max; returns whether it held.</summary>
	protected static bool Until(Func<bool> done, int max)
	{
		for (int i = 0; i < max; i++) { if (done()) return true; Host.Frame(); }
		return done();
	}
}
