using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// Keeps the rating window that the VSRATE buttons show, hide and act on.
	/// </summary>
	public class RateUsManager : MonoBehaviour
	{
		static RateUsManager instance;

		public GameObject rateUsWindow;
		public string email;
	

		void Awake()
		{
			instance = this;
		}

		public static void ShowRateUs(bool show)
		{
			instance.rateUsWindow.SetActive(show);
		}

		public static bool RateUsIsVisible()
		{
			return instance.rateUsWindow.activeSelf;
		}

		public static void HideRateUsWindows()
		{
			ShowRateUs(false);
		}

		public static void OpenRateUsURL()
		{
			Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
		}

		public static void SendEmail()
		{
			Application.OpenURL("mailto:" + instance.email);
		}
	}
}
