/*
 * Gives every GetMissionPoint under this object a random missionId from 0 up to, but not
 * including, the mission count; the ids can repeat.
 */
using UnityEngine;

public class RandomizeMissionIds : MonoBehaviour
{
	private GetMissionPoint[] missions;

	private void Start()
	{
		missions = GetComponentsInChildren<GetMissionPoint>();
		SetRandomIds();
	}

	public void SetRandomIds()
	{
		int countMissions = GameController.instance.missionManager.missions.Length;
		if(missions != null)
		{
			for(int i = 0; i < missions.Length; i++)
			{
				missions[i].missionId = Random.Range(0, countMissions);
			}
		}
	}
}
