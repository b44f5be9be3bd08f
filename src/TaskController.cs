/*
 * Tracks the running mission's checkpoint progress. SetMission resets the count and shows the
 * checkpoints. Each checkpoint entered in order hides itself and counts. Reaching
 * progressToFinish, or the timer running out first, ends the mission through the manager.
 */
using UnityEngine;
using System.Collections;

public class TaskController : MonoBehaviour
{
    // Null while no mission runs.
    private Mission mission;
    private int progress;

    public void SetMission(Mission newMission)
    {
        mission = newMission;
        progress = 0;
        mission.checkpoints.gameObject.SetActive(true);

        if (mission.isNeedTimer)
        {
            StartCoroutine(Timer(mission));
        }
    }

    /// <summary>
    /// Only the next checkpoint counts: index must equal the progress so far.
    /// </summary>
    public void OnCheckpointEnter(int index)
    {
        if (mission == null || index != progress)
        {
            return;
        }

        mission.checkpoints.GetChild(index).gameObject.SetActive(false);
        progress++;

        if (progress >= mission.progressToFinish)
        {
            Finish(true);
        }
    }

    IEnumerator Timer(Mission timedMission)
    {
        yield return new WaitForSeconds(timedMission.timerDuration);

        // A timer left over from a mission that already ended finds another mission or null and
        // does nothing; e.g. a 10 s timer on a mission won after 6 s is ignored.
        if (mission == timedMission)
        {
            Finish(false);
        }
    }

    void Finish(bool win)
    {
        Mission finished = mission;
        // Cleared before FinishMission runs, so later checkpoint entries and the timer see no
        // mission.
        mission = null;
        GameController.instance.missionManager.FinishMission(finished, win);
    }
}
