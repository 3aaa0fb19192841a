// Stands in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems), as far as the game's
// scripts use it. Not Unity's code: a plain stand-in; the host types into an InputField by setting its text.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { }

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class InputField : Behaviour
	{
		public string text = string.Empty;
		public Graphic placeholder;
		public bool isFocused { get; set; }

		public void Select() { }

		public void ActivateInputField()
		{
			isFocused = true;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }
}
