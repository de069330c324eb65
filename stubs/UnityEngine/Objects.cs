// Stand-in for the Unity engine: Object with Unity's null, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. The scene, frames and messages behind them live in World.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName()
		{
			return objectName;
		}

		internal virtual void SetName(string value)
		{
			objectName = value;
		}

		// Unity's null: a destroyed object compares equal to null and tests false.
		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
			{
				return IsNull(a) && IsNull(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj)
		{
			World.DestroyLater(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			World.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			World.Keep(target);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		readonly Transform tf;
		string objectTag = "Untagged";

		public GameObject(string name)
		{
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			this.name = name;
			World.Register(this);
		}

		internal override void SetName(string value)
		{
			base.SetName(value);
			World.Known(value);
		}

		public Transform transform
		{
			get { return tf; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return objectTag; }
			// Any string is taken as a tag here; Unity throws for a tag that is not defined.
			set { objectTag = value; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (tf.parentTf == null || tf.parentTf.go.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			World.SetActive(this, value);
		}

		public static GameObject Find(string name)
		{
			return World.Find(name);
		}

		public T GetComponent<T>()
		{
			// For an engine component type the object lacks, this stub adds one instead of
			// returning null as Unity does.
			return (T)(object)World.Get(this, typeof(T));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)World.Add(this, typeof(T), true);
		}

		public void SendMessage(string methodName)
		{
			// A message that no script handles is dropped silently here; with its default options,
			// Unity logs an error for a message without a receiver.
			World.Send(this, methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			World.Send(this, methodName, value, true);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		internal override string GetName()
		{
			return go.name;
		}

		internal override void SetName(string value)
		{
			go.name = value;
		}

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		// Called once the engine has put the component on its object.
		internal virtual void Attached()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal string methodName;
		internal MonoBehaviour owner;
		internal bool done;
		internal int resumeFrame;
		internal double resumeTime;
		internal Coroutine waitFor;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return World.StartRoutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			object result = World.Call(this, methodName, null, false, false);
			if (result is IEnumerator routine)
			{
				return World.StartRoutine(this, routine, methodName);
			}
			Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
			return null;
		}

		public void StopCoroutine(string methodName)
		{
			World.StopRoutines(this, methodName);
		}

		public void Invoke(string methodName, float time)
		{
			World.Invoke(this, methodName, time);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		internal Transform parentTf;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		Vector3 euler;
		Vector3 scale = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		// World position: the parent's position plus the parent's scale times the local
		// position. A parent's rotation is not applied to its children.
		public Vector3 position
		{
			get { return parentTf == null ? local : parentTf.position + World.Mul(parentTf.lossyScale, local); }
			set { local = parentTf == null ? value : World.Div(value - parentTf.position, parentTf.lossyScale); }
		}

		internal Vector3 lossyScale
		{
			get { return parentTf == null ? scale : World.Mul(parentTf.lossyScale, scale); }
		}

		public Vector3 eulerAngles
		{
			// eulerAngles and localEulerAngles read and write the same angles here; in Unity,
			// eulerAngles includes the parents' rotations.
			get { return euler; }
			set { euler = World.Wrap(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return euler; }
			set { euler = World.Wrap(value); }
		}

		public Vector3 localScale
		{
			get { return scale; }
			set { scale = value; }
		}

		public Transform parent
		{
			get { return parentTf; }
			set
			{
				Vector3 world = position;
				if (parentTf != null)
				{
					parentTf.children.Remove(this);
				}
				parentTf = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
			}
		}

		// The object's x axis after its rotation (z first, then x, then y, as Unity applies them).
		public Vector3 right
		{
			get
			{
				double[,] m = World.Matrix(euler);
				return new Vector3((float)m[0, 0], (float)m[1, 0], (float)m[2, 0]);
			}
		}

		// Turns about the object's own axes: the turn follows the current rotation.
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = World.Euler(World.Product(World.Matrix(euler), World.Matrix(eulers)));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}
	}
}
