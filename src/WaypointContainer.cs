using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain data holder for a prefab, a layer mask and an ordered waypoint list; it has no behaviour
/// of its own.
/// </summary>
public class WaypointContainer : MonoBehaviour
{
    public GameObject prefab;
     public LayerMask layerMask;

    public List<Transform> waypoints = new List<Transform>();
}
