using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes' generic step: every reference field that a scene leaves unassigned gets a blank
/// of its own, named after the field (missing art is a blank sprite, clip or texture).
/// </summary>
public static class Blanks
{
	public static void Fill(GameObject root)
	{
		foreach (var c in root.GetComponents<Component>().ToList())
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.DeclaringType.Assembly == typeof(GameObject).Assembly) continue;
				var t = f.FieldType;
				if (t == typeof(GUIStyle)) { if (f.GetValue(c) == null) f.SetValue(c, new GUIStyle()); continue; }
				if (!typeof(UnityEngine.Object).IsAssignableFrom(t) || (UnityEngine.Object)f.GetValue(c) != null) continue;
				if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
				{
					var g = new GameObject(f.Name);
					g.transform.SetParent(c.transform, false);
					f.SetValue(c, t == typeof(GameObject) ? g : t == typeof(Transform) ? g.transform : g.AddComponent(t));
				}
				else
				{
					var blank = (UnityEngine.Object)Activator.CreateInstance(t == typeof(Texture) ? typeof(Texture2D) : t);
					blank.name = f.Name;
					f.SetValue(c, blank);
				}
			}
		foreach (var child in root.transform.Cast<Transform>().ToList()) Fill(child.gameObject);
	}
}

/// <summary>What both scene builders make their objects with.</summary>
public static class Parts
{
	/// <summary>The scene's top objects and templates, for Blanks.Fill.</summary>
	public static List<GameObject> roots = new List<GameObject>();

	/// <summary>Sets a field by name, as the editor sets serialized fields.</summary>
	public static void F(object c, string f, object v) => c.GetType().GetField(f).SetValue(c, v);

	/// <summary>A scene object, or a child placed in its parent's own frame.</summary>
	public static GameObject O(string name, GameObject parent = null, bool on = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false); else roots.Add(g);
		if (!on) g.SetActive(false);
		return g;
	}

	/// <summary>The scene's main camera, 10 back from the world.</summary>
	public static GameObject MainCamera()
	{
		var cam = O("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -10);
		return cam;
	}

	// Digit sprites "0".."9"; an unused place (n10) shows nothing.
	static readonly Sprite[] digit = Enumerable.Range(0, 10).Select(i => new Sprite { name = i.ToString() }).Append(null).ToArray();

	/// <summary>A digit read-out (a1, Price): its sprites, and five places named after it, [1]..[5].</summary>
	public static void Digits(Component c)
	{
		for (int i = 0; i < 11; i++) F(c, "n" + i, digit[i]);
		for (int i = 1; i <= 5; i++) F(c, "nom" + i, O(c.name + "[" + i + "]", c.gameObject).AddComponent<SpriteRenderer>());
	}

	/// <summary>mus with its three tracks, each off until mus plays it.</summary>
	public static void Music()
	{
		var mu = O("mus").AddComponent<mus>();
		for (int i = 1; i <= 3; i++)
		{
			var m = O("music" + i, mu.gameObject, false);
			F(mu, "music" + i, m);
			F(mu, "mus" + i, m.AddComponent<AudioSource>());
		}
	}

	/// <summary>An object that shows a sprite named after it.</summary>
	public static GameObject S(string name, GameObject parent = null, bool on = true)
	{
		var g = O(name, parent, on);
		g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		return g;
	}
}
