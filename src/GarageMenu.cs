using UnityEngine;

public class GarageMenu : MonoBehaviour
{
    /// <summary>
    /// The car the garage shows.
    /// </summary>
    public int curItem;
}
