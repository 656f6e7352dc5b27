// Stand-in for the Unity engine's UI: the parts the game's menus set.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image> (); } }
	}
}
