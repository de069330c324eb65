// Plays Unity's part for a run: a fresh world, the steps in order (scripts put into the scene
// with their Inspector fields wired, time, buttons, contacts, pointer, keys, saved state), then
// every scene object's state. Application.Quit ends the run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// The game's assembly, reached through GameManager: the scripts that add steps name and the
	/// statics that ResetGame clears are looked up here.
	/// </summary>
	static readonly Assembly Game = typeof(GameManager).Assembly;
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
	/// <summary>
	/// The object filled by the last add step; call, tap and enter without &gt;Object act on it. It
	/// is null until the first add step.
	/// </summary>
	static GameObject current;
	/// <summary>
	/// Counts the shades handed to single colour fields not named after a colour, so each one gets
	/// the next Distinct shade.
	/// </summary>
	static int colours;
	static TextWriter output;

	// Runs a whole play: returns 0, or 2 when a step can't be read.
	public static int Run(IEnumerable<string> args, TextWriter writer)
	{
		output = writer ?? TextWriter.Null;
		List<string> steps = args.ToList();
		int seed = 1;
		// --seed N may stand anywhere among the steps; both words are removed before play, and the
		// seed stays 1 when the flag is missing or is the last word.
		int at = steps.IndexOf("--seed");
		if (at >= 0 && at + 1 < steps.Count)
		{
			seed = int.Parse(steps[at + 1], Invariant);
			steps.RemoveRange(at, 2);
		}
		Engine.Reset(seed);
		Engine.Output = output;
		ResetGame();
		// These host fields start again on each run, like the game's statics.
		current = null;
		colours = 0;
		foreach (string step in steps)
		{
			// Application.Quit sets QuitRequested, so the rest of the steps are skipped, but the
			// scene is still listed and 0 is returned.
			if (Engine.QuitRequested)
			{
				break;
			}
			output.WriteLine("> " + step);
			if (!Play(step))
			{
				// An unknown verb, an unknown script name or a tap without '=' ends the run here
				// with code 2 and no scene listing.
				output.WriteLine("unknown step: " + step);
				return 2;
			}
		}
		output.WriteLine("--- scene objects ---");
		foreach (GameObject go in Engine.Objects)
		{
			output.WriteLine(Describe(go));
		}
		return 0;
	}

	// A new run starts as a new player would: the game's statics back at their defaults.
	static void ResetGame()
	{
		// Open generic types are skipped because their static fields can't be set without type
		// arguments.
		foreach (Type type in Game.GetTypes().Where(t => !t.ContainsGenericParameters))
		{
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				// Constants and readonly statics are kept; every other static gets its type's
				// default of 0, false, a zeroed struct or null.
				if (!f.IsLiteral && !f.IsInitOnly)
				{
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
		}
	}

	static bool Play(string step)
	{
		// Only the first colon splits the verb from the rest, so call:Score:5 keeps "Score:5" for
		// Send.
		int colon = step.IndexOf(':');
		string verb = colon < 0 ? step : step.Substring(0, colon);
		string rest = colon < 0 ? "" : step.Substring(colon + 1);
		switch (verb)
		{
			case "add":
				return Add(rest);
			case "wait":
				Engine.Run(Number(rest));
				return true;
			case "tap":
				return Tap(rest);
			case "call":
				Engine.Frame(() => Send(current, rest));
				return true;
			case "enter":
				Enter(rest);
				return true;
			case "down":
				Engine.PointerDown(Named(rest));
				return true;
			case "drag":
				// For drag:Piece=1.5,-2, Piece is the object and the point is (1.5, -2).
				string[] drag = rest.Split('=');
				float[] point = Numbers(drag[1]);
				Engine.PointerDrag(Named(drag[0]), point[0], point[1]);
				return true;
			case "up":
				Engine.PointerUp(Named(rest));
				return true;
			case "key":
				// The key name must match a KeyCode member exactly, including case.
				Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), rest));
				return true;
			case "mouse":
				float[] mouse = Numbers(rest);
				Engine.MouseTo(mouse[0], mouse[1]);
				return true;
			case "press":
				Engine.MouseButton(true);
				return true;
			case "release":
				Engine.MouseButton(false);
				return true;
			case "pref":
				string[] pref = rest.Split('=');
				PlayerPrefs.SetInt(pref[0], int.Parse(pref[1], Invariant));
				return true;
			case "gm":
				string[] gm = rest.Split('=');
				// GetField without flags finds only public fields; the text is converted to the
				// field's type by Value.
				FieldInfo field = typeof(GameManager).GetField(gm[0]);
				field.SetValue(GameManager.Instance, Value(field.FieldType, gm[1]));
				return true;
			default:
				return false;
		}
	}

	// add:Script[,Script...][@Object][;field=value...]
	static bool Add(string rest)
	{
		string[] parts = rest.Split(';');
		string[] head = parts[0].Split('@');
		string[] names = head[0].Split(',');
		// Names match game MonoBehaviour types by simple name, and the first match is used. One
		// unknown name fails the whole step before any object is created.
		Type[] types = names.Select(n => Game.GetTypes().FirstOrDefault(t => t.Name == n && typeof(MonoBehaviour).IsAssignableFrom(t))).ToArray();
		if (types.Contains(null))
		{
			return false;
		}
		// Only the first '=' splits, so a value may contain more of them. Naming a field twice
		// makes ToDictionary throw.
		Dictionary<string, string> given = parts.Skip(1).Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
		// For add:Door,Lock@Gate both scripts go on Gate; without @ the object takes the first
		// script's name, and a live object of that name is reused.
		GameObject go = Named(head.Length > 1 ? head[1] : names[0]);
		foreach (Type type in types)
		{
			Wire(Engine.Attach(go, type), given);
		}
		// Wake comes once, after every script has been attached and wired.
		Engine.Wake(go);
		current = go;
		return true;
	}

	// Inspector fields as the scene would hold them: values given, scene objects named after
	// the field, one element a slot for arrays (16 where no length is set), distinct colours.
	static void Wire(Component script, Dictionary<string, string> given)
	{
		// Walks from the script's class up through its bases to MonoBehaviour, so inherited
		// Inspector fields are wired too. DeclaredOnly makes sure each field is visited once.
		for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Only public fields and [SerializeField] private ones count as Inspector fields.
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
				{
					continue;
				}
				// A value given in the step takes precedence over any wiring.
				if (given.TryGetValue(f.Name, out string value))
				{
					f.SetValue(script, Value(f.FieldType, value));
					continue;
				}
				// When Wired returns null, the field keeps whatever the script's initializer set.
				object wired = Wired(f.FieldType, f.Name, f.GetValue(script));
				if (wired != null)
				{
					f.SetValue(script, wired);
				}
			}
		}
	}

	static object Wired(Type type, string name, object held)
	{
		// The scene object named after the field, created if missing; for a component type,
		// whatever GetComponent of that type returns on it.
		if (type == typeof(GameObject) || IsEngineComponent(type))
		{
			return Part(type, Named(name));
		}
		if (type == typeof(Color) || type == typeof(Color32))
		{
			// A field named white, black, red, green or blue, in any case, gets that colour. Any
			// other gets the next shade: the first (10, 250, 200, 255), the second (25, 235, 200,
			// 255).
			Color colour = NamedColour(name) ?? (Color)Distinct(colours++, 200);
			return type == typeof(Color) ? colour : (object)(Color32)colour;
		}
		if (type.IsArray)
		{
			Type element = type.GetElementType();
			// The initializer's length is kept if it is non-empty, else 16; the old contents are
			// replaced.
			int length = held is Array old && old.Length > 0 ? old.Length : 16;
			Array array = Array.CreateInstance(element, length);
			for (int i = 0; i < length; i++)
			{
				if (element == typeof(Color) || element == typeof(Color32))
				{
					// Array shades use blue 100 and count from 0 for each array, so they don't
					// advance the colours counter.
					array.SetValue(element == typeof(Color) ? (Color)Distinct(i, 100) : (object)Distinct(i, 100), i);
				}
				else if (element == typeof(GameObject) || IsEngineComponent(element))
				{
					// One scene object per slot, named like Unity copies: a field slots gets
					// "slots (0)", "slots (1)" and so on.
					array.SetValue(Part(element, Named(name + " (" + i + ")")), i);
				}
				else
				{
					// Any other element type leaves the array field as its initializer set it.
					return null;
				}
			}
			return array;
		}
		// Non-component engine objects such as sprites or clips come from Engine.Asset by field
		// name.
		if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
		{
			return Engine.Asset(type, name);
		}
		// Numbers, strings and other plain fields keep their own value.
		return null;
	}

	static bool IsEngineComponent(Type type)
	{
		return typeof(Component).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type);
	}

	static object Part(Type type, GameObject go)
	{
		return type == typeof(GameObject) ? go : typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	static Color32 Distinct(int i, byte blue)
	{
		// Red rises and green falls by 15 a step; for example, index 2 gives (40, 220, blue, 255).
		return new Color32((byte)(15 * i + 10), (byte)(250 - 15 * i), blue, 255);
	}

	static Color? NamedColour(string name)
	{
		switch (name.ToLowerInvariant())
		{
			case "white":
				return new Color(1, 1, 1, 1);
			case "black":
				return new Color(0, 0, 0, 1);
			case "red":
				return new Color(1, 0, 0, 1);
			case "green":
				return new Color(0, 1, 0, 1);
			case "blue":
				return new Color(0, 0, 1, 1);
			default:
				return null;
		}
	}

	static object Value(Type type, string text)
	{
		if (type.IsEnum)
		{
			return Enum.Parse(type, text, true);
		}
		// Enums parse by name, ignoring case. Other types go through Convert.ChangeType with the
		// invariant culture, so 1.5 reads the same on any machine.
		return type == typeof(string) ? text : Convert.ChangeType(text, type, Invariant);
	}

	// The live object of that name, active or not, or a new one.
	static GameObject Named(string name)
	{
		return Engine.Lookup(name) ?? new GameObject(name);
	}

	// tap:Object=Method[:N]: the button on the object (its tk2dButton, else its UI Button) sends
	// the method to the current script object, only while the object is active and the button
	// enabled.
	static bool Tap(string rest)
	{
		string[] parts = rest.Split(new[] { '=' }, 2);
		// A tap without '=' counts as an unknown step.
		if (parts.Length < 2)
		{
			return false;
		}
		GameObject go = Named(parts[0]);
		Engine.Frame(() =>
		{
			tk2dButton tk = Engine.Components(go).OfType<tk2dButton>().FirstOrDefault();
			bool on = go.activeInHierarchy && (tk != null ? tk.enabled : go.GetComponent<Button>().enabled);
			if (on)
			{
				// The message goes to the current script object, not to the button's object.
				Send(current, parts[1]);
			}
			else
			{
				output.WriteLine("  the button on " + parts[0] + " is off: nothing sent");
			}
		});
		return true;
	}

	static void Send(GameObject target, string call)
	{
		// call:Score:5 sends Score with the int 5. An argument is always parsed as an int, and
		// anything after a second colon is ignored.
		string[] parts = call.Split(':');
		if (parts.Length > 1)
		{
			target.SendMessage(parts[0], int.Parse(parts[1], Invariant));
		}
		else
		{
			target.SendMessage(parts[0]);
		}
	}

	// enter:Other[#tag][>Object]
	static void Enter(string rest)
	{
		// enter:Ball#Player>Goal tags Ball as Player, then passes Ball and Goal to Engine.Trigger.
		string[] parts = rest.Split('>');
		string[] other = parts[0].Split('#');
		GameObject go = Named(other[0]);
		if (other.Length > 1)
		{
			go.tag = other[1];
		}
		Engine.Trigger(go, parts.Length > 1 ? Named(parts[1]) : current);
	}

	static float Number(string text)
	{
		return float.Parse(text, Invariant);
	}

	static float[] Numbers(string text)
	{
		return text.Split(',').Select(Number).ToArray();
	}

	// One line an object: active, place, turn, size, parent, then its components.
	public static string Describe(GameObject go)
	{
		Transform t = go.transform;
		// "(parent inactive)" shows only for an object that is active itself but sits under an
		// inactive parent, so an object switched off itself is flagged once.
		string line = go.name + (go.activeSelf ? "" : " (inactive)") + (go.activeInHierarchy || !go.activeSelf ? "" : " (parent inactive)")
			+ " pos " + t.position + " rot " + t.eulerAngles + " scale " + t.localScale
			+ (t.parent == null ? "" : " parent " + t.parent.name)
			+ (go.tag == "Untagged" ? "" : " tag " + go.tag);
		// Transform is skipped because the line already shows place, turn and size.
		foreach (Component c in Engine.Components(go).Where(c => !(c is Transform)))
		{
			line += " | " + c.GetType().Name + State(c);
		}
		return line;
	}

	static string State(Component c)
	{
		// Cases are tried in order, so a Camera shows its aspect before the general Behaviour case
		// could print on or off.
		switch (c)
		{
			case SpriteRenderer r:
				// Colours print as Color32, 0 to 255 per channel. Layer, order and flip show only
				// when they differ from their defaults.
				return On(r.enabled) + " colour " + (Color32)r.color + " sprite " + Sprite(r.sprite)
					+ (r.sortingLayerName == "Default" ? "" : " layer " + r.sortingLayerName)
					+ (r.sortingOrder == 0 ? "" : " order " + r.sortingOrder) + (r.flipX ? " flipX" : "");
			case Image i:
				return On(i.enabled) + " colour " + (Color32)i.color + " sprite " + Sprite(i.sprite) + " fill " + i.fillAmount.ToString("0.###", Invariant);
			case Text x:
				return On(x.enabled) + " \"" + x.text + "\" colour " + (Color32)x.color;
			case AudioSource a:
				return a.isPlaying ? " playing" : " stopped";
			case ParticleSystem p:
				return p.isPlaying ? " playing" : " stopped";
			case Collider k:
				return On(k.enabled);
			case Rigidbody b:
				return b.freezeRotation ? " rotation frozen" : "";
			case Camera m:
				return " aspect " + m.aspect.ToString("0.###", Invariant);
			case Behaviour b:
				return On(b.enabled);
			default:
				return "";
		}
	}

	static string On(bool enabled)
	{
		return enabled ? " on" : " off";
	}

	static string Sprite(Sprite sprite)
	{
		return sprite == null ? "none" : sprite.name;
	}
}
