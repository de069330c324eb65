using UnityEngine;
using SharedClass1;

namespace solberel_namespace
{
	/// <summary>
	/// The tailoring scenes' helper. Each call finds the named scene object and switches its
	/// renderer, animator, collider, sound or particles, places it, or starts an iTween move,
	/// scale or turn on it.
	/// </summary>
	public class SolbeRel
	{
		public static void play_sound(string name)
		{
			SharedClass.AudioPlay(name);
		}

		public static void stop_sound(string name)
		{
			SharedClass.AudioStop(name);
		}

		public static void play_particle(string name)
		{
			GameObject.Find(name).GetComponent<ParticleSystem>().Play();
		}

		public static void enable_Rnderer(string name)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = true;
		}

		public static void disable_Rnderer(string name)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = false;
		}

		public static void enable_animator(string name)
		{
			SharedClass.PlayAnim(name);
		}

		public static void disable_animator(string name)
		{
			SharedClass.StopAnim(name);
		}

		public static void enable_boxcollider(string name)
		{
			GameObject.Find(name).GetComponent<BoxCollider>().enabled = true;
		}

		public static void disable_boxcollider(string name)
		{
			GameObject.Find(name).GetComponent<BoxCollider>().enabled = false;
		}

		public static void change_color(string name, Color32 color)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().color = color;
		}

		// Draws the object in front of those with a lower order.
		public static void change_Layer(string name, int order)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().sortingOrder = order;
		}

		public static void Set_Position(string name, float x, float y, float z)
		{
			GameObject.Find(name).transform.position = new Vector3(x, y, z);
		}

		public static void change_Parent(string child, string parent)
		{
			GameObject.Find(child).transform.parent = GameObject.Find(parent).transform;
		}

		// Dragging is the Drag component: adding it lets the player move the object, destroying
		// it stops that.
		public static void AddDrag(string name)
		{
			GameObject.Find(name).AddComponent<Drag>();
		}

		public static void DestroyDrag(GameObject target)
		{
			Object.Destroy(target.GetComponent<Drag>());
		}

		public static void HorizontalItween(string name, float x, float time)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "time", time, "easetype", iTween.EaseType.linear));
		}

		public static void VerticalItween(string name, float y, float time)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("y", y, "time", time, "easetype", iTween.EaseType.linear));
		}

		public static void HorizontalItween_bounce(string name, float x)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "easetype", iTween.EaseType.easeOutBounce));
		}

		public static void VerticalItween_bounce(string name, float y)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("y", y, "easetype", iTween.EaseType.easeOutBounce));
		}

		public static void ItweenXY(string name, float x, float y, float time)
		{
			iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "easetype", iTween.EaseType.linear));
		}

		public static void ItweenSizeIncrease_x(string name, float x, float time)
		{
			iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", x, "time", time, "easetype", iTween.EaseType.linear));
		}

		public static void ItweenSizeIncrease_xy(string name, float size, float time)
		{
			iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", size, "y", size, "time", time, "easetype", iTween.EaseType.linear));
		}

		// Turns the object about z to the given angle.
		public static void rotation(string name, float z, float time)
		{
			iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", z, "time", time, "easetype", iTween.EaseType.linear));
		}

		// Brings the scene's "next" button in to x, bouncing.
		public static void nextItween(float x)
		{
			HorizontalItween_bounce("next", x);
		}
	}
}
