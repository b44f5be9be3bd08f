using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// Raycast filter that rejects every screen point, so this graphic never receives pointer
	/// events and clicks pass through to what lies beneath. Each query is logged.
	/// </summary>
	public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
	{
	

		public bool IsRaycastLocationValid( Vector2 screenPoint, Camera eventCamera )
		{
			print("screenPoint = " + screenPoint);

			return false;
	
		}

	}
}
