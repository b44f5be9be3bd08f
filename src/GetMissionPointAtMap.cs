/*
 * Forwards a mouse release on this object to GetMission on the GetMissionPoint found on it or a
 * parent.
 */
using UnityEngine;

public class GetMissionPointAtMap : MonoBehaviour
{

    GetMissionPoint missionInfo;

    void Start()
    {
        missionInfo = GetComponentInParent<GetMissionPoint>();
    }

    void OnMouseUp()
    {
        missionInfo.GetMission();
    }
}
