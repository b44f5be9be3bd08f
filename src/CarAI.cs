/*
 * Drives a bot around the waypoint loop, moving straight at its current waypoint every frame.
 */
using UnityEngine;

public class CarAI : MonoBehaviour
{
    public WaypointContainer waypointContainer;
    public int nextWaypoint;
    public float speed = 10f;

    private void Update()
    {
        Vector3 target = waypointContainer.waypoints[nextWaypoint].position;
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

        // MoveTowards returns the target exactly once it is within this frame's step, so the exact
        // comparison does succeed.
        if (transform.position == target)
        {
            nextWaypoint = (nextWaypoint + 1) % waypointContainer.waypoints.Count;
        }
    }
}
