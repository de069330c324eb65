// Runs a scene through the host's step runner and reads the engine's state afterwards.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static void Run(params string[] steps)
	{
		Assert.Equal(0, Player.Run(steps, null));
	}

	// A live object, active or not.
	public static GameObject Obj(string name)
	{
		GameObject go = Engine.Lookup(name);
		Assert.True(go != null, "no object named " + name);
		return go;
	}

	public static T Get<T>(string name) where T : Component
	{
		return Engine.Components(Obj(name)).OfType<T>().First();
	}

	public static bool Printed(string text)
	{
		return Engine.Lines.Any(l => l.Contains(text));
	}

	// The time of the first line holding the text.
	public static double When(string text)
	{
		string line = Engine.Lines.First(l => l.Contains(text));
		return double.Parse(line.Substring(1, line.IndexOf(']') - 1), CultureInfo.InvariantCulture);
	}

	public static int Count(string text)
	{
		return Engine.Lines.Count(l => l.Contains(text));
	}

	public static string[] Then(string[] steps, params string[] more)
	{
		return steps.Concat(more).ToArray();
	}

	public static void Near(float expected, float actual, float within = 0.01f)
	{
		Assert.InRange(actual, expected - within, expected + within);
	}
}
