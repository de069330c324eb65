// Stand-in for the iTween plug-in: a working replacement for the calls the scripts make. Each
// tween is an iTween component on the moved object, run by the engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only six of iTween's many ease types are defined in this stub.
	/// </summary>
	public enum EaseType
	{
		linear,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce,
		easeInOutSine,
		easeInElastic
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Hashtable args;
	float delay;
	float duration;
	float elapsed;
	bool begun;
	bool paused;
	bool local;
	EaseType? ease;
	LoopType loop;
	Vector3 from;
	Vector3 to;
	int shakes;

	// Keys are case-insensitive: they are kept in lower case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate");
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale");
	}

	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Launch(target, args, "shake");
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
		{
			DestroyImmediate(tween);
		}
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
		{
			tween.paused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
		{
			tween.paused = false;
		}
	}

	static List<iTween> Tweens(GameObject target)
	{
		return Engine.Components(target).OfType<iTween>().ToList();
	}

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.ease = args.ContainsKey("easetype") ? Parse<EaseType>(args["easetype"]) : (EaseType?)null;
		tween.loop = args.ContainsKey("looptype") ? Parse<LoopType>(args["looptype"]) : LoopType.none;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static T Parse<T>(object value) where T : struct
	{
		return value is T typed ? typed : (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	void Start()
	{
		if (delay <= 0)
		{
			Begin();
		}
	}

	void Update()
	{
		if (paused)
		{
			return;
		}
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0 || !Begin())
			{
				return;
			}
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
		Apply(t);
		if (t >= 1)
		{
			Finish();
		}
	}

	// Takes over from an older running tween of the same kind on the object; one with the very
	// same arguments keeps running and this one ends instead.
	bool Begin()
	{
		foreach (iTween other in Tweens(gameObject))
		{
			if (other != this && other.begun && other.kind == kind)
			{
				if (Same(other.args, args))
				{
					DestroyImmediate(this);
					return false;
				}
				DestroyImmediate(other);
			}
		}
		begun = true;
		from = Current();
		to = Target();
		duration = Number(args, "time", 1);
		if (args.ContainsKey("speed") && kind != "shake")
		{
			Vector3 d = Delta(from, to);
			duration = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number(args, "speed", 1);
		}
		return true;
	}

	static bool Same(Hashtable a, Hashtable b)
	{
		return a.Count == b.Count && a.Keys.Cast<object>().All(k => b.ContainsKey(k) && Equals(a[k], b[k]));
	}

	Vector3 Current()
	{
		switch (kind)
		{
			case "move":
				return local ? transform.localPosition : transform.position;
			case "scale":
				return transform.localScale;
			default:
				return local ? transform.localEulerAngles : transform.eulerAngles;
		}
	}

	void Set(Vector3 value)
	{
		switch (kind)
		{
			case "move":
				if (local)
				{
					transform.localPosition = value;
				}
				else
				{
					transform.position = value;
				}
				break;
			case "scale":
				transform.localScale = value;
				break;
			default:
				if (local)
				{
					transform.localEulerAngles = value;
				}
				else
				{
					transform.eulerAngles = value;
				}
				break;
		}
	}

	// The end value: the current one with the axes the arguments name replaced. For a shake,
	// the amounts on each axis.
	Vector3 Target()
	{
		Vector3 v = kind == "shake" ? new Vector3(0, 0, 0) : from;
		string whole = kind == "move" ? "position" : kind == "rotate" ? "rotation" : kind == "shake" ? "amount" : "scale";
		if (args.ContainsKey(whole))
		{
			v = (Vector3)args[whole];
		}
		v.x = Number(args, "x", v.x);
		v.y = Number(args, "y", v.y);
		v.z = Number(args, "z", v.z);
		return v;
	}

	// Rotations turn the short way round.
	Vector3 Delta(Vector3 a, Vector3 b)
	{
		Vector3 d = b - a;
		if (kind == "rotate")
		{
			d = new Vector3(Turn(d.x), Turn(d.y), Turn(d.z));
		}
		return d;
	}

	static float Turn(float degrees)
	{
		float d = ((degrees % 360) + 540) % 360 - 180;
		return d;
	}

	void Apply(float t)
	{
		if (kind == "shake")
		{
			// The offset flips sign each frame and shrinks linearly to zero; iTween's own shake
			// uses random offsets instead.
			float sign = (shakes++ % 2 == 0) ? 1 : -1;
			Set(t >= 1 ? from : from + to * ((1 - t) * sign));
			return;
		}
		Set(t >= 1 ? to : from + Delta(from, to) * Ease(t));
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeInBounce:
				return 1 - OutBounce(1 - t);
			case EaseType.easeOutBounce:
				return OutBounce(t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1 - OutBounce(1 - 2 * t)) / 2 : (1 + OutBounce(2 * t - 1)) / 2;
			case EaseType.easeInOutSine:
				return (float)(1 - Math.Cos(Math.PI * t)) / 2;
			case EaseType.easeInElastic:
				return t <= 0 || t >= 1 ? t : (float)(-Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
			default:
				// iTween's own default ease, easeOutExpo.
				return t >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * t));
		}
	}

	static float OutBounce(float t)
	{
		if (t < 1 / 2.75f)
		{
			return 7.5625f * t * t;
		}
		if (t < 2 / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	// At the end the target is set and oncomplete is sent; a loop starts again from the start,
	// a ping-pong goes back the other way, both until stopped.
	void Finish()
	{
		// This stub never reads oncompleteparams, so the message is always sent without a value,
		// whereas iTween passes that value along.
		if (args.ContainsKey("oncomplete"))
		{
			GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			if (target != null)
			{
				target.SendMessage((string)args["oncomplete"]);
			}
		}
		if (this == null)
		{
			return;
		}
		elapsed = 0;
		if (loop == LoopType.loop)
		{
			Set(from);
		}
		else if (loop == LoopType.pingPong && kind != "shake")
		{
			Vector3 turn = from;
			from = to;
			to = turn;
		}
		else if (loop == LoopType.none)
		{
			DestroyImmediate(this);
		}
	}
}
