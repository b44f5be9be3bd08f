/*
 * Starts the mission at index missionId through the game controller's mission manager.
 */
using UnityEngine;

public class GetMissionPoint : MonoBehaviour
{
    public int missionId;

    public void GetMission()
    {
        GameController.instance.missionManager.StartMission(missionId);
    }
}
