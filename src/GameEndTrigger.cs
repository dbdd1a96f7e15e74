/*
 * Reports completion to the GameManager when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class GameEndTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            FindObjectOfType<GameManager>().GameCompleted();
        }
    }
}
