// Stand-in for the Unity engine: the members the host (playing Unity's part) and the tests use
// to drive the world. Each call that plays input runs one frame with that input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// Empties the world: no objects, time 0, no saved preferences, no input, no lines.
		public static void Reset(int seed)
		{
			World.Reset(seed);
		}

		// Where printed lines go as they happen, besides Lines.
		public static TextWriter Output
		{
			get { return World.output; }
			set { World.output = value; }
		}

		public static IReadOnlyList<string> Lines
		{
			get { return World.lines; }
		}

		public static bool QuitRequested
		{
			get { return World.quit; }
		}

		// The last scene loaded: its name, or "#" and its build index.
		public static string LastLoad
		{
			get { return World.lastLoad; }
		}

		public static IReadOnlyList<GameObject> Objects
		{
			get { return World.objects; }
		}

		public static IEnumerable<Component> Components(GameObject go)
		{
			return go.components;
		}

		// A live object of that name, active or not; none is made.
		public static GameObject Lookup(string name)
		{
			return World.objects.FirstOrDefault(g => g.name == name);
		}

		// Puts a script on an object without waking it, so its Inspector fields can be set first.
		public static Component Attach(GameObject go, Type script)
		{
			return World.Add(go, script, false);
		}

		// Runs Awake for the object's scripts that have not had it, if the object is active.
		public static void Wake(GameObject go)
		{
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (!m.awoken && go.activeInHierarchy)
				{
					World.Awake(m);
				}
			}
		}

		// A blank asset (Sprite, AudioClip, ...) with that name.
		public static Object Asset(Type type, string name)
		{
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}

		// One frame; the host's event, if any, comes after Start and before Update, where
		// input, button clicks and physics come in the player.
		public static void Frame(Action hostEvent = null)
		{
			World.Frame(hostEvent);
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / World.DeltaTime);
			for (int i = 0; i < frames && !World.quit; i++)
			{
				World.Frame(null);
			}
		}

		public static void Key(KeyCode key)
		{
			World.keys.Add(key);
			World.Frame(null);
		}

		// Moves the mouse to a screen point; the Mouse X and Mouse Y axes give the motion.
		public static void MouseTo(float x, float y)
		{
			World.axisX = (x - World.mousePosition.x) * 0.1f;
			World.axisY = (y - World.mousePosition.y) * 0.1f;
			World.mousePosition = new Vector3(x, y, 0);
			World.Frame(null);
		}

		public static void MouseButton(bool down)
		{
			World.mouseDown = down && !World.mouseHeld;
			World.mouseUp = !down && World.mouseHeld;
			World.mouseHeld = down;
			World.Frame(null);
		}

		// Another object's collider enters the target's trigger; only active objects with
		// enabled colliders touch.
		public static void Trigger(GameObject other, GameObject target)
		{
			World.Frame(() => World.Trigger(other, target));
		}

		// The pointer goes down on an object at its place on the screen.
		public static void PointerDown(GameObject go)
		{
			World.mousePosition = Camera.ToScreen(go.transform.position);
			World.mouseDown = World.mouseHeld = true;
			World.Frame(() => Pointer(go, "OnMouseDown"));
		}

		public static void PointerDrag(GameObject go, float x, float y)
		{
			World.mousePosition = new Vector3(x, y, 0);
			World.Frame(() => Pointer(go, "OnMouseDrag"));
		}

		public static void PointerUp(GameObject go)
		{
			World.mouseHeld = false;
			World.mouseUp = true;
			World.Frame(() => Pointer(go, "OnMouseUp"));
		}

		static void Pointer(GameObject go, string message)
		{
			if (World.Touchable(go))
			{
				World.Send(go, message, null, false);
			}
		}
	}
}
