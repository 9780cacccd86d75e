/*
 * Spawns the clown every time an object tagged Player enters this trigger.
 */
using UnityEngine;

public class DinoStart : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameManager.instance.SpawnClown();
        }
    }
}
