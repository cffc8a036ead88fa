// Stand-in for the Unity engine's UI components (UnityEngine.UI).
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; } = "";
	}

	public class Image : Component
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class RawImage : Component
	{
		public Texture texture { get; set; }
	}
}
