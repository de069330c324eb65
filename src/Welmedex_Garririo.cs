using UnityEngine;
using solberel_namespace;

namespace welmedex_garririo_namespace
{
	/// <summary>
	/// The same helper as SolbeRel under the name the later tailoring scenes use, with the one
	/// call of its own they make.
	/// </summary>
	public class Welmedex_Garririo : SolbeRel
	{
		// Keeps the hint moving to (x, y) and back, each way taking time seconds.
		public static void indicator_movement_xy(string name, float x, float y, float time)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
	}
}
