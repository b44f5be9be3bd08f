/*
 * Enlarges its sphere trigger once on wake, then reports its index to the task controller whenever
 * an object tagged Player enters.
 */
using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
public class Checkpoint : MonoBehaviour
{
    public int checkpointIndex;

    public float radiusMultiply = 1.2f;
    void Awake()
    {
        if (GetComponent<SphereCollider>())
        {
            // With the default multiplier, a radius of 5 becomes 6.
            GetComponent<SphereCollider>().radius *= radiusMultiply; 
        }
        
    }

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            GameController.instance.taskController.OnCheckpointEnter(checkpointIndex);
        }
    }
}
