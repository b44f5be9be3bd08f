using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// UI click handler that calls RateUsManager.OpenRateUsURL.
	/// </summary>
	public class ButtonRateUs : MonoBehaviour
	{
	
	
		public void OnClikedRateUs()
		{
			RateUsManager.OpenRateUsURL();
		}
	
	}
}
