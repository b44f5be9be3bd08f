using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// UI click handler that calls RateUsManager.SendEmail.
	/// </summary>
	public class ButtonSendEmail : MonoBehaviour
	{
	
	
		public void OnClikedSendEmail()
		{
			RateUsManager.SendEmail();
		}
	
	}
}
