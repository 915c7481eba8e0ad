/*
 * Reads commands from standard input a line at a time and drives the game through Player: text
 * after a '#' is dropped, the rest is split on spaces, and Run dispatches on the first word. A
 * command that returns true gets one Player.Frame after it, and one that throws prints its message
 * and gets no frame. Send and Get try a word as a type name before treating it as the name of an
 * active GameObject. Get then follows dotted members by reflection, and Show turns the result into
 * text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host: does the engine's part. It loads the first scene, then reads one command a line from
/// standard input and runs one frame after each but wait. An optional first argument names the
/// PlayerPrefs file. Application.Quit ends it.
/// </summary>
public static class Program
{
	/// <summary>
	/// DeclaredOnly limits each lookup to one class, and Member climbs BaseType itself. That climb
	/// also reaches private fields of base classes, which a single flattened lookup would skip.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	public static void Main(string[] args)
	{
		if (args.Length > 0) Player.PrefsFile = args[0];
		Scenes.Register();
		Player.Load("Splash");
		string line;
		while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// For example, "key Space  # jump" becomes the two words key and Space, with the
			// repeated space dropped. A blank or comment-only line gives no words and runs no
			// frame.
			string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				if (Run(words)) Player.Frame();
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>Runs one command; true when a frame follows it.</summary>
	public static bool Run(string[] w)
	{
		switch (w[0])
		{
			// Words from the fourth on are joined back with single spaces into one argument; with
			// exactly three words the argument is null.
			case "send": Send(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
			case "key": Player.Key(Enum.Parse<KeyCode>(w[1], true)); break;
			case "click": Player.Click(Number(w[1]), Number(w[2])); break;
			case "drag": Player.Drag(Number(w[1]), int.Parse(w[2])); break;
			case "move": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
			// Returns false, so the main loop adds no frame after the wait.
			case "wait": Player.Wait(Number(w[1])); return false;
			case "load": Player.Load(w[1]); break;
			case "get": Console.WriteLine(Show(Get(w[1]))); break;
			case "prefs":
				foreach (var pref in Player.Prefs) Console.WriteLine(pref.Key + " = " + Show(pref.Value));
				break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
		return true;
	}

	/// <summary>A tap on a button: the handler of the scene's component of that type, or a message to the named object.</summary>
	public static void Send(string target, string method, string arg)
	{
		Type type = TypeNamed(target);
		Component part = type != null && typeof(Component).IsAssignableFrom(type) ? (Component)UnityEngine.Object.FindObjectOfType(type) : null;
		if (part != null)
		{
			if (!Player.Send(part, method, arg)) throw new ArgumentException(target + " has no method " + method);
		}
		else
		{
			Find(target).SendMessage(method, arg);
		}
	}

	/// <summary>
	/// Example: "crash.crashcount" resolves crash to its first active instance. If there is none,
	/// value stays null and statics is set to the type, so the static field is read either way.
	/// Only the first member can be static, because statics is cleared after one step.
	/// </summary>
	public static object Get(string path)
	{
		string[] parts = path.Split('.');
		Type type = TypeNamed(parts[0]);
		object value = null;
		if (type != null && typeof(Component).IsAssignableFrom(type)) value = UnityEngine.Object.FindObjectOfType(type);
		if (type == null) value = Find(parts[0]);
		Type statics = value == null ? type : null;
		foreach (string name in parts.Skip(1))
		{
			value = Member(value, statics, name);
			statics = null;
		}
		return value;
	}

	static object Member(object owner, Type statics, string name)
	{
		Type part = TypeNamed(name);
		if (owner is GameObject go && part != null && typeof(Component).IsAssignableFrom(part)) return go.GetComponent(part);
		if (owner == null && statics == null) throw new ArgumentException("null has no " + name);
		for (Type t = statics ?? owner.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, Any);
			PropertyInfo p = f == null ? t.GetProperty(name, Any) : null;
			if (f == null && p == null) continue;
			// When f is null, p is not, because of the continue above. An instance member with no
			// owner means the first word's component type had no active instance.
			if (owner == null && !(f?.IsStatic ?? p.GetMethod.IsStatic)) throw new ArgumentException("no active " + t.Name + " in the scene");
			return f != null ? f.GetValue(owner) : p.GetValue(owner);
		}
		throw new ArgumentException((statics ?? owner.GetType()).Name + " has no " + name);
	}

	public static string Show(object value)
	{
		if (value == null || value is UnityEngine.Object o && !o) return "null";
		if (value is string || value is UnityEngine.Object) return value.ToString();
		if (value is IEnumerable items) return string.Join(", ", items.Cast<object>().Select(Show));
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active object " + name);
		return go;
	}

	static Type TypeNamed(string name)
	{
		return new[] { typeof(Menu).Assembly, typeof(Player).Assembly }.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
