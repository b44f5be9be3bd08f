/*
 * UI click handler that calls RateUsManager.HideRateUsWindows.
 */
using UnityEngine;

namespace TalroDor.VSRATE
{
	public class ButtonClose : MonoBehaviour
	{

		
	

		public void OnClickedClose()
		{
			RateUsManager.HideRateUsWindows();
		}
	}
}
