using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KostilBody : MonoBehaviour {

    public Rigidbody SelfRigidbody;


   public Vector3 curentVelosVector3;
   public Vector3 oldVelosVector3;



    public float RangeLimitChange=0.5f;
    public float downChange=0.9f;



    /// <summary>
    /// Each enable starts a new endless loop; disabling the object stops it.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine(DampVelocityJumps());
    }

    IEnumerator DampVelocityJumps()
    {
        // The first step is compared with the velocity the object had when enabled.
        oldVelosVector3 = SelfRigidbody.velocity;
        while (true)
        {
            // Compares the velocity after the physics step with the one stored before it, so the
            // change measured is the one a single step applied.
            yield return new WaitForFixedUpdate();
            curentVelosVector3 = SelfRigidbody.velocity;

            float velocityDelta = Vector3.Distance(oldVelosVector3,curentVelosVector3 );

            // A change above RangeLimitChange is discarded: the previous velocity is restored,
            // scaled by downChange, or by downChange squared when the change exceeds twice the
            // limit. With 0.9 that is 90% or 81% of it.
            if(velocityDelta> RangeLimitChange)
            {
                if(velocityDelta< RangeLimitChange*2) 
                    SelfRigidbody.velocity = new Vector3(oldVelosVector3.x * downChange, oldVelosVector3.y * downChange, oldVelosVector3.z * downChange);
                else
                    SelfRigidbody.velocity = new Vector3(oldVelosVector3.x * downChange* downChange, oldVelosVector3.y * downChange * downChange, oldVelosVector3.z * downChange * downChange);
            }

            // Stores the velocity after any correction, so a damped step becomes the baseline for
            // the next comparison.
            oldVelosVector3 = SelfRigidbody.velocity;
        }
    }

}
