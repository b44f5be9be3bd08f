/*
 * When a collider tagged Player enters this trigger, asks the player to recover through
 * RescueAfterWater.
 */
using UnityEngine;

public class LoseTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameController.instance.player.RescueAfterWater();
        }
    }
}
