// Stand-in for the Unity engine: the engine's components and blank assets. Sound and particles
// print when they start and stop; nothing is drawn or heard.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Mesh : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class ScriptableObject : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			World.Print(name + ": AudioSource.Play");
		}

		public void Stop()
		{
			isPlaying = false;
			World.Print(name + ": AudioSource.Stop");
		}

		public void PlayOneShot(AudioClip clip)
		{
			World.Print(name + ": AudioSource.PlayOneShot " + (clip == null ? "null" : clip.name));
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			World.Print(name + ": ParticleSystem.Play");
		}

		public void Stop()
		{
			isPlaying = false;
			World.Print(name + ": ParticleSystem.Stop");
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }

		// The scene's sprite for this object: a blank one named after it.
		internal override void Attached()
		{
			sprite = new Sprite { name = name };
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation { get; set; }
	}

	// An orthographic view of 100 pixels a unit on a 960 x 640 screen whose centre shows the
	// world's origin.
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f;
		const float HalfWidth = 480f;
		const float HalfHeight = 320f;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float aspect { get; set; } = 1.5f;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - HalfWidth) / PixelsPerUnit, (position.y - HalfHeight) / PixelsPerUnit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return ToScreen(position);
		}

		internal static Vector3 ToScreen(Vector3 position)
		{
			return new Vector3(position.x * PixelsPerUnit + HalfWidth, position.y * PixelsPerUnit + HalfHeight, position.z);
		}
	}

	public static class Cursor
	{
		public static bool visible
		{
			get { return World.cursorVisible; }
			set { World.cursorVisible = value; }
		}
	}
}
