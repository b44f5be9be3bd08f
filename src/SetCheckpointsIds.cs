/*
 * Context-menu action that numbers the child Checkpoints 0, 1, 2… in the order
 * GetComponentsInChildren returns them.
 */
using UnityEngine;

public class SetCheckpointsIds : MonoBehaviour
{
	[ContextMenu("SetIds")]
	public void SetIds()
	{
		Checkpoint[] checkpoints = GetComponentsInChildren<Checkpoint>();
		for (int i = 0; i < checkpoints.Length; i++) 
		{
			checkpoints[i].checkpointIndex = i;
		}
	}
}
