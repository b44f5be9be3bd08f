/*
 * Starts and ends missions by switching each mission's object lists on or off. Starting also moves
 * the player's car to the mission's start and hands the mission to the task controller, whose
 * Finish later calls FinishMission.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour
{
    public enum MissionType
    {
        Checkpoints
    }

    public Mission[] missions;

    public int pointsForWin = 100;

    public void StartMission(int id)
    {
        // id indexes missions directly, so an id outside the array throws.
        Mission mission = missions[id];
        SetActive(mission.objectsToActivate, true);
        SetActive(mission.objectsToDeactivateStart, false);

        Transform car = GameController.instance.player.currentPlayerCarTransform;
        car.position = mission.positionStart.position;
        car.rotation = mission.positionStart.rotation;

        GameController.instance.taskController.SetMission(mission);
    }

    public void FinishMission(Mission mission, bool win)
    {
        SetActive(mission.objectsToActivateFinish, true);
        SetActive(mission.objectsToDeactivate, false);

        if (win)
        {
            PlayerData.instance.countWinRace++;
            // AddPlayerPoints also saves the win.
            PlayerData.instance.AddPlayerPoints(pointsForWin);
        }
    }

    /// <summary>
    /// A null list throws here, so a mission with nothing to switch needs an empty array, as
    /// Scene.cs gives mission 1.
    /// </summary>
    void SetActive(GameObject[] objects, bool value)
    {
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(value);
        }
    }
}
