using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// Star rating display: stars start fully transparent, and a click lights the clicked star and
	/// every star before it.
	/// </summary>
	public class StarsManager : MonoBehaviour
	{
		public GameObject[] stars;

		/// <summary>
		/// Static, so subscribers receive ratings from any StarsManager instance.
		/// </summary>
		public static event OnNewratingEventHandler onNewratingEvent;

		public delegate void OnNewratingEventHandler(int index);
	


		void Awake()
		{

			for (int i = 0; i < stars.Length; i++)
			{
				SetColorAlpha(stars[i], 0);
			}
		}
		
		/// <summary>
		/// num is a zero-based index: with 5 stars, num 2 lights stars 0 to 2, hides 3 and 4, and
		/// reports 2 to listeners.
		/// </summary>
		public void OnClicked(int num)
		{
			for (int i = 0; i <= num; i++)
			{
				SetColorAlpha(stars[i], 1);
			}
			for (int i = num + 1; i < stars.Length; i++)
			{
				SetColorAlpha(stars[i], 0);
			} 

			if(onNewratingEvent != null)
			{
				onNewratingEvent(num);
			}
		}

		void SetColorAlpha(GameObject obj, float alpha)
		{
			Color c = obj.GetComponent<Image>().color;
			c.a = alpha;
			obj.GetComponent<Image>().color = c;
		}
	}
}
