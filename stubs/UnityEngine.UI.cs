// Stand-in for the Unity engine's UI (namespace UnityEngine.UI): the parts the scripts read and
// write, drawing nothing.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Button : Component
	{
	}

	public class Slider : Component
	{
		public float value;
	}
}
