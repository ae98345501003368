// A plain stand-in for the Unity engine, not Unity: the UI components the scripts draw to.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public float fillAmount = 1;
	}
}
