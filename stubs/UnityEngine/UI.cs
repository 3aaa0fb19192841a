// Stands in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems), as far as the game's
// scripts use it. Not Unity's code: a plain stand-in; the host types into an InputField as a user does:
// it gives the field the focus, sets its text and ends the edit (DeactivateInputField).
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
		public SubmitEvent onEndEdit = new SubmitEvent();
		static InputField uFokusu; // one field at a time has the focus

		public bool isFocused
		{
			get { return uFokusu == this; }
		}

		public void Select() { }

		public void ActivateInputField()
		{
			uFokusu = this;
		}

		// The end of an edit: the field loses the focus and onEndEdit gets its text.
		public void DeactivateInputField()
		{
			if (uFokusu == this) uFokusu = null;
			onEndEdit.Invoke(text);
		}

		public class SubmitEvent
		{
			System.Action<string> slusaoci;

			public void AddListener(System.Action<string> slusalac)
			{
				slusaoci += slusalac;
			}

			public void Invoke(string tekst)
			{
				slusaoci?.Invoke(tekst);
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }
}
