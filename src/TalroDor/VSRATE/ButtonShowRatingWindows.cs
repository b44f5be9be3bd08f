using UnityEngine;
using UnityEngine.UI;


namespace TalroDor.VSRATE
{
	/// <summary>
	/// Toggles the rating windows on click, and relabels its text every frame so the label always
	/// matches the current visibility.
	/// </summary>
	public class ButtonShowRatingWindows : MonoBehaviour
	{
		public Text text;
	
	
		void Update()
		{
			SetText();
		}

		public void OnClicked()
		{
			// Passes the inverse of the current state, so each click flips visibility.
			RateUsManager.ShowRateUs(!RateUsManager.RateUsIsVisible());
		}

		void SetText()
		{
			if(RateUsManager.RateUsIsVisible())
			{
				text.text = "Hide Rating Windows";
			}
			else
			{
				text.text = "Show Rating Windows";
			}
		}
	
	}
}
