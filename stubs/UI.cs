// Stand-in for the Unity engine's UI components (UnityEngine.UI): Text and Image, which hold what they show.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
