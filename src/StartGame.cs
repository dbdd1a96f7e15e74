/*
 * Button handlers that load scenes by build index 1, 2 or 0, quit the application, or hide
 * InsPanel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
  public GameObject InsPanel;

  public void startGame()
  {
    SceneManager.LoadScene(1);
  }
  public void startLe1()
  {
    SceneManager.LoadScene(2);
  }
  public void startScene()
  {
    SceneManager.LoadScene(0);
    
  }
  public void Quit()
  {
    Application.Quit();
  }
  public void StartLevel()
  {
    InsPanel.SetActive(false);
  }
}
