// Stand-in for Unity's UI (UnityEngine.UI): a text, an image and a button, as the scripts and the host use them.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour { }

	public class Button : Behaviour
	{
		/// <summary>
		/// A plain Action here; Unity's onClick is a UnityEvent that takes listeners.
		/// </summary>
		public Action onClick; // what the scene wires the button to

		/// <summary>
		/// A click calls what the button is wired to, only while it is enabled and its object active
		/// </summary>
		public void Click()
		{
			if (enabled && gameObject.activeSelf)
				onClick?.Invoke();
		}
	}
}
