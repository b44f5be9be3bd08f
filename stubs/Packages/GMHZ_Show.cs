// Stand-in for the ad wrapper: no ad service is here, so showing an ad prints that one was shown,
// and no rewarded video is ever loaded.
using UnityEngine;

public class GMHZ_Show : MonoBehaviour
{
	public static GMHZ_Show Instance;

	public static bool IncentivizedAvailable;

	private void Awake()
	{
		Instance = this;
	}

	public void ShowNow()
	{
		Debug.Log("Full-screen ad shown");
	}
}
