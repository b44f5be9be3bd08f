/*
 * In Awake, records the position and rotation of each active transform under this object (itself
 * included) that is on the Street layer. Every time the object is enabled, it restores them, so
 * obstacles moved during play start from their recorded placement again. Awake runs before the
 * first OnEnable, so the stored arrays are always filled before Reset reads them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResetObstacles : MonoBehaviour 
{
	private List<Transform> moveObjectsTransforms;
	private Vector3[] positions;
	private Quaternion[] rotations;

	private void Awake()
	{
		moveObjectsTransforms = new List<Transform>();

		Transform[] transforms = GetComponentsInChildren<Transform>();
		for (int i = 0; i < transforms.Length; i++) 
		{
			if(transforms[i].gameObject.layer == LayerMask.NameToLayer("Street"))
			{
				moveObjectsTransforms.Add(transforms[i]);
			}
		}

		positions = new Vector3[moveObjectsTransforms.Count];
		rotations = new Quaternion[moveObjectsTransforms.Count];

		for (int i = 0; i < moveObjectsTransforms.Count; i++) 
		{
			positions[i] = moveObjectsTransforms[i].position;
			rotations[i] = moveObjectsTransforms[i].rotation;
		}
	}

	private void OnEnable()
	{
		Reset();
	}

	private void Reset()
	{
		for(int i = 0; i < moveObjectsTransforms.Count; i++)
		{
			moveObjectsTransforms[i].position = positions[i];
			moveObjectsTransforms[i].rotation = rotations[i];
		}
	}
}
