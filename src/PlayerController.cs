/*
 * Shows just the car whose index is the saved selected car id and keeps its transform, which
 * missions and the water rescue then move.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// One car per car id, in PlayerCar's order.
    /// </summary>
    public GameObject[] Cars;
    public Transform rescuePoint;

    [HideInInspector]
    public Transform currentPlayerCarTransform;

    /// <summary>
    /// PlayerData.instance must already exist when Awake runs, and a selected id outside Cars
    /// throws at the last step.
    /// </summary>
    private void Awake()
    {
        int selected = PlayerData.instance.selectedCarId;
        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].SetActive(i == selected);
        }
        currentPlayerCarTransform = Cars[selected].transform;
    }

    public void RescueAfterWater()
    {
        currentPlayerCarTransform.position = rescuePoint.position;
        currentPlayerCarTransform.rotation = rescuePoint.rotation;
        currentPlayerCarTransform.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }
}
