/*
 * Logs "hit" to the console whenever another 2D collider enters this object's trigger.
 */
using UnityEngine;

public class LogOnTrigger : MonoBehaviour
{
    void OnTriggerEnter2D (Collider2D collider)
    {
        Debug.Log("hit");
    }
}
