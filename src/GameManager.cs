/*
 * Handles run outcomes: GameOver shows its panel, starts the countdown, pins the player in place
 * and reloads the active scene after three seconds, while GameCompleted only shows the completion
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    
    /// <summary>
    /// Makes repeated GameOver calls do nothing until a scene reload resets it.
    /// </summary>
    private bool gamehasEnded = false;
    public GameObject Player;
    public GameObject GameOverPanel;
    public GameObject CompletedPanel;
    private Rigidbody playerRigidbody;
    void Start()
    {
        playerRigidbody = Player.GetComponent<Rigidbody>();
    }
    public void freeze()
    {
        if (playerRigidbody != null)
        {
            // Assigning replaces every earlier flag, so any rotation constraints are cleared.
            playerRigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
        }
    }
    public void GameOver()
    {
        if (!gamehasEnded)
        {
            gamehasEnded = true;
            GameOverPanel.SetActive(true);
            FindObjectOfType<CountDown>().startit();
            freeze();
            // Three seconds matches CountDown's default countdownTime.
            Invoke("Restart", 3f);
        }
    }
    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void GameCompleted()
    {
     Debug.Log("Game Completed");
      CompletedPanel.SetActive(true);
    }

  
}
