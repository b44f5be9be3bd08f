/*
 * Holds one mission's settings as serializable data, so Unity shows and saves it inline in the
 * Inspector of the component that holds it, such as a MultiMission array.
 */
using UnityEngine;

[System.Serializable]
public class Mission
{
    public MissionManager.MissionType missionType;
    public Transform positionStart;
    public Transform positionFinish;
    public Transform checkpoints;
    public int progressToFinish;

    public string key;

    public bool isNeedTimer;
    public int timerDuration;

    /// <summary>
    /// The headers group the objects switched when the mission starts and when it finishes.
    /// </summary>
    [Header("AT START")]
    public GameObject[] objectsToActivate;
    public GameObject[] objectsToDeactivateStart;

    [Header("AT FINISH")]
    public GameObject[] objectsToActivateFinish;
    public GameObject[] objectsToDeactivate;



    public PlayerCar playerCar;

}
