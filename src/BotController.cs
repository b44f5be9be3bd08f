using UnityEngine;

public class BotController : MonoBehaviour
{
    public string pullKey;
    public int count;
    public WaypointContainer waypointContainer;

    /// <summary>
    /// Takes count bots from the pool and puts them on the waypoints one after another.
    /// </summary>
    public void Init()
    {
        int waypointsCount = waypointContainer.waypoints.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject bot = MonoPull.Instance.Pop(pullKey);
            bot.transform.position = waypointContainer.waypoints[i % waypointsCount].position;

            CarAI carAI = bot.GetComponent<CarAI>();
            if (carAI)
            {
                carAI.waypointContainer = waypointContainer;
                carAI.nextWaypoint = (i + 1) % waypointsCount;
            }
            bot.SetActive(true);
        }
    }
}
