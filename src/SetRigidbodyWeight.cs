/*
 * Context-menu tool that sets the mass of every Rigidbody on this object and its active children
 * to weight.
 */
using UnityEngine;

public class SetRigidbodyWeight : MonoBehaviour
{
    public float weight;
    [ContextMenu("SetWeight")]
	void SetWeight ()
    {
        Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody>();
        for (int i = 0; i < rigidbodies.Length; i++)
        {
            rigidbodies[i].mass = weight;
        }
    }


}
