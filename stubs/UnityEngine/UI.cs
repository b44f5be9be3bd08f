// Stand-in for the Unity engine's UI: texts, images, sliders and buttons, their values plain fields.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		/// <summary>
		/// Takes only plain Action listeners and offers no RemoveListener, unlike Unity's
		/// UnityEvent, which can remove them.
		/// </summary>
		public class ButtonClickedEvent
		{
			List<Action> listeners = new List<Action>();

			public void AddListener(Action call)
			{
				listeners.Add(call);
			}

			public void Invoke()
			{
				foreach (Action call in listeners.ToList())
				{
					call();
				}
			}

			public override string ToString()
			{
				return listeners.Count + " listeners";
			}
		}
	}
}
