// Stand-in for the Unity engine's UI: Button, Image and Text as plain components.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
	}

	public class Image : Behaviour
	{
		float fill = 1;

		public Color color { get; set; } = Color.white;
		public Sprite sprite { get; set; }

		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp(value, 0, 1); }
		}

		internal override void Attached()
		{
			sprite = new Sprite { name = name };
		}
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}
}
