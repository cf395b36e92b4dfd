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
}
