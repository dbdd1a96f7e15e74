/*
 * On hitting an Obstacle-tagged collider, ends the game and disables PlayerMovement so no further
 * forces are applied.
 */
using UnityEngine;

public class GameOverTrigger : MonoBehaviour
{
    private void OnCollisionEnter(Collision collisionInfo)
    {
          if (collisionInfo.collider.tag == "Obstacle")
          {
            FindObjectOfType<GameManager>().GameOver();
            FindObjectOfType<PlayerMovement>().enabled =  false;
          }
    }
}
