// Stand-in for the Unity engine: the scene and the frame loop behind the engine's classes.
// It holds the objects, runs Awake, Start, Update, coroutines and Invoke, delivers messages,
// destroys at the end of the frame (OnDestroy for a script that woke) and loads scenes there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal const float DeltaTime = 0.02f;
		const double Epsilon = 1e-6;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static HashSet<string> known = new HashSet<string>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Coroutine> invokes = new List<Coroutine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		static string pendingLoad;

		internal static int frame;
		internal static double time;
		internal static System.Random random = new System.Random(0);
		internal static readonly List<string> lines = new List<string>();
		internal static TextWriter output;
		internal static string lastLoad;
		internal static bool quit;

		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 mousePosition;
		internal static float axisX, axisY;
		internal static bool cursorVisible = true;

		internal static void Reset(int seed)
		{
			objects.Clear();
			known = new HashSet<string>();
			scripts.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			prefs.Clear();
			pendingLoad = null;
			frame = 0;
			time = 0;
			random = new System.Random(seed);
			lines.Clear();
			lastLoad = null;
			quit = false;
			keys.Clear();
			mouseHeld = mouseDown = mouseUp = false;
			mousePosition = new Vector3(0, 0, 0);
			axisX = axisY = 0;
			cursorVisible = true;
		}

		internal static void Print(string text)
		{
			string line = "[" + time.ToString("0.00", CultureInfo.InvariantCulture) + "] " + text;
			lines.Add(line);
			if (output != null)
			{
				output.WriteLine(line);
			}
		}

		internal static int GetPref(string key, int value)
		{
			return prefs.TryGetValue(key, out int stored) ? stored : value;
		}

		internal static void SetPref(string key, int value)
		{
			prefs[key] = value;
		}

		// Objects and names

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Known(string name)
		{
			known.Add(name);
		}

		// The active object of that name; where no object of that name has been in the scene
		// since it loaded, one is made, as the scene file would have held it.
		internal static GameObject Find(string name)
		{
			foreach (GameObject go in objects)
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			// Unlike Unity, where GameObject.Find gives null when no active object has the name,
			// this stub makes a new object whenever the name has not been seen since the last
			// scene load.
			return known.Contains(name) ? null : new GameObject(name);
		}

		static bool IsEngineComponent(Type type)
		{
			return typeof(Component).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type);
		}

		internal static Component Get(GameObject go, Type type)
		{
			foreach (Component c in go.components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return IsEngineComponent(type) ? Add(go, type, true) : null;
		}

		internal static Component Add(GameObject go, Type type, bool wake)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				Get(go, need.type);
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			c.Attached();
			if (c is MonoBehaviour m)
			{
				scripts.Add(m);
				if (wake && go.activeInHierarchy)
				{
					Awake(m);
				}
			}
			return c;
		}

		internal static void Awake(MonoBehaviour m)
		{
			m.awoken = true;
			Call(m, "Awake", null, false, true);
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
			{
				foreach (GameObject g in Tree(child.go))
				{
					yield return g;
				}
			}
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.active == value)
			{
				return;
			}
			var before = Tree(go).Select(g => (g, g.activeInHierarchy)).ToList();
			go.active = value;
			foreach (var (g, was) in before)
			{
				bool now = g.activeInHierarchy;
				// Activation here only runs Awake, and deactivation only stops coroutines; the
				// OnEnable and OnDisable messages that Unity sends are never called.
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (now && !m.awoken && !m.destroyed)
					{
						Awake(m);
					}
					if (was && !now)
					{
						routines.RemoveAll(r => r.owner == m);
					}
				}
			}
		}

		// Destroying

		internal static void DestroyLater(Object obj)
		{
			if (obj != null && !doomed.Contains(obj))
			{
				doomed.Add(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				DestroyTree(go);
			}
			else if (obj is Component c && !(c is Transform) && !c.destroyed)
			{
				c.destroyed = true;
				c.go.components.Remove(c);
				Forget(c);
			}
		}

		static void Forget(Component c)
		{
			if (c is MonoBehaviour m)
			{
				scripts.Remove(m);
				routines.RemoveAll(r => r.owner == m);
				invokes.RemoveAll(r => r.owner == m);
				if (m.awoken)
				{
					Call(m, "OnDestroy", null, false, false);
				}
			}
		}

		static void DestroyTree(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			foreach (GameObject g in Tree(go).ToList())
			{
				foreach (Component c in g.components)
				{
					c.destroyed = true;
					Forget(c);
				}
				g.destroyed = true;
				objects.Remove(g);
			}
			if (go.transform.parentTf != null)
			{
				go.transform.parentTf.children.Remove(go.transform);
			}
		}

		internal static void Keep(Object target)
		{
			GameObject go = target is Component c ? c.go : target as GameObject;
			if (go == null)
			{
				return;
			}
			Transform root = go.transform;
			while (root.parentTf != null)
			{
				root = root.parentTf;
			}
			root.go.kept = true;
		}

		internal static void Load(string scene)
		{
			pendingLoad = scene;
		}

		// Messages

		internal static MethodInfo Method(Type type, string name, bool withValue)
		{
			MethodInfo best = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = mi.GetParameters().Length;
					if (mi.Name == name && (n == 0 || (n == 1 && withValue)) && (best == null || n > best.GetParameters().Length))
					{
						best = mi;
					}
				}
				if (best != null)
				{
					return best;
				}
			}
			return null;
		}

		// Calls the method by name; a method that returns IEnumerator runs as a coroutine when
		// asked. Exceptions are printed and the frame goes on, as in the player.
		internal static object Call(MonoBehaviour m, string name, object value, bool withValue, bool asRoutine)
		{
			MethodInfo mi = Method(m.GetType(), name, withValue);
			if (mi == null)
			{
				return null;
			}
			object result;
			try
			{
				result = mi.Invoke(m, mi.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, m.GetType().Name + "." + name);
				return null;
			}
			if (asRoutine && result is IEnumerator routine)
			{
				StartRoutine(m, routine, null);
			}
			return result;
		}

		internal static void Report(Exception e, string where)
		{
			Print("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
		}

		internal static void Send(GameObject go, string name, object value, bool withValue)
		{
			if (go == null || !go.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
			{
				Call(m, name, value, withValue, true);
			}
		}

		// Coroutines and Invoke

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
			Step(c);
			if (!c.done)
			{
				routines.Add(c);
			}
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Report(e, c.owner.GetType().Name + " coroutine");
				c.done = true;
				return;
			}
			c.resumeFrame = frame + 1;
			c.resumeTime = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
			c.waitFor = c.routine.Current as Coroutine;
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in routines.Where(r => r.owner == owner && r.methodName == name))
			{
				c.done = true;
			}
			routines.RemoveAll(r => r.done);
		}

		internal static void Invoke(MonoBehaviour owner, string name, float delay)
		{
			invokes.Add(new Coroutine { owner = owner, methodName = name, resumeFrame = frame + 1, resumeTime = time + delay });
		}

		static bool Due(Coroutine c)
		{
			return frame >= c.resumeFrame && time >= c.resumeTime - Epsilon && (c.waitFor == null || c.waitFor.done);
		}

		// The frame

		internal static void Frame(Action hostEvent)
		{
			frame++;
			time = frame * (double)DeltaTime;
			foreach (MonoBehaviour m in scripts.ToList())
			{
				if (!m.destroyed && m.awoken && !m.started && m.enabled && m.gameObject.activeInHierarchy)
				{
					m.started = true;
					Call(m, "Start", null, false, true);
				}
			}
			if (hostEvent != null)
			{
				try
				{
					hostEvent();
				}
				catch (Exception e)
				{
					Report(e, "host step");
				}
			}
			foreach (MonoBehaviour m in scripts.ToList())
			{
				if (!m.destroyed && m.started && m.enabled && m.gameObject.activeInHierarchy)
				{
					Call(m, "Update", null, false, false);
				}
			}
			foreach (Coroutine c in routines.ToList())
			{
				if (!c.done && Due(c))
				{
					Step(c);
				}
			}
			routines.RemoveAll(r => r.done);
			foreach (Coroutine c in invokes.ToList())
			{
				if (Due(c) && invokes.Remove(c) && !c.owner.destroyed)
				{
					Call(c.owner, c.methodName, null, false, false);
				}
			}
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object obj in doomed.ToList())
			{
				DestroyNow(obj);
			}
			doomed.Clear();
			if (pendingLoad != null)
			{
				lastLoad = pendingLoad;
				pendingLoad = null;
				Print("LoadScene " + lastLoad);
				foreach (GameObject go in objects.Where(g => g.transform.parentTf == null && !g.kept).ToList())
				{
					DestroyTree(go);
				}
				known = new HashSet<string>(objects.Select(g => g.name));
			}
			keys.Clear();
			mouseDown = mouseUp = false;
			axisX = axisY = 0;
		}

		// Contacts and the pointer

		internal static bool Touchable(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return false;
			}
			// An object with no collider gets a BoxCollider here and can then be touched; in
			// Unity, pointer messages and triggers need a collider already on the object.
			Collider collider = go.components.OfType<Collider>().FirstOrDefault() ?? (Collider)Add(go, typeof(BoxCollider), true);
			return collider.enabled;
		}

		internal static void Trigger(GameObject other, GameObject target)
		{
			if (Touchable(other) && Touchable(target))
			{
				Collider collider = other.components.OfType<Collider>().First();
				// Only the target's scripts receive OnTriggerEnter here; Unity sends it to the
				// scripts on both objects.
				foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList())
				{
					Call(m, "OnTriggerEnter", collider, true, true);
				}
			}
		}

		// Vector helpers

		internal static Vector3 Mul(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		internal static Vector3 Div(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		internal static float WrapAngle(float a)
		{
			a %= 360f;
			a = a < 0 ? a + 360f : a;
			return a >= 360f || a == 0 ? 0 : a;
		}

		internal static Vector3 Wrap(Vector3 v)
		{
			return new Vector3(WrapAngle(v.x), WrapAngle(v.y), WrapAngle(v.z));
		}

		// The rotation matrix of Euler angles applied z, then x, then y, as Unity applies them.
		internal static double[,] Matrix(Vector3 e)
		{
			double x = e.x * Math.PI / 180, y = e.y * Math.PI / 180, z = e.z * Math.PI / 180;
			double[,] rx = { { 1, 0, 0 }, { 0, Math.Cos(x), -Math.Sin(x) }, { 0, Math.Sin(x), Math.Cos(x) } };
			double[,] ry = { { Math.Cos(y), 0, Math.Sin(y) }, { 0, 1, 0 }, { -Math.Sin(y), 0, Math.Cos(y) } };
			double[,] rz = { { Math.Cos(z), -Math.Sin(z), 0 }, { Math.Sin(z), Math.Cos(z), 0 }, { 0, 0, 1 } };
			return Product(ry, Product(rx, rz));
		}

		internal static double[,] Product(double[,] a, double[,] b)
		{
			double[,] m = new double[3, 3];
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					for (int k = 0; k < 3; k++)
					{
						m[i, j] += a[i, k] * b[k, j];
					}
				}
			}
			return m;
		}

		// The Euler angles (z, then x, then y) of a rotation matrix; where x is a right angle,
		// z is taken as 0.
		internal static Vector3 Euler(double[,] m)
		{
			double x = Math.Asin(Math.Clamp(-m[1, 2], -1, 1));
			bool locked = Math.Abs(Math.Cos(x)) < Epsilon;
			double y = locked ? Math.Atan2(-m[2, 0], m[0, 0]) : Math.Atan2(m[0, 2], m[2, 2]);
			double z = locked ? 0 : Math.Atan2(m[1, 0], m[1, 1]);
			return new Vector3((float)(x * 180 / Math.PI), (float)(y * 180 / Math.PI), (float)(z * 180 / Math.PI));
		}
	}
}
