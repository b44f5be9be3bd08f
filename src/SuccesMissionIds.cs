/*
 * At Start, numbers the child GetMissionPoint components from 0 upward, in the order
 * GetComponentsInChildren returns them.
 */
using UnityEngine;

public class SuccesMissionIds : MonoBehaviour
{
	private GetMissionPoint[] missions;
	
	private void Start()
	{
		missions = GetComponentsInChildren<GetMissionPoint>();
		SetSuccesIds();
	}
	
	public void SetSuccesIds()
	{
		for(int i = 0; i < missions.Length; i++)
		{
			missions[i].missionId = i;
		}
	}
}
