using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
  [SerializeField] AudioClip button_clip;
  [SerializeField] AudioSource button;
  public void LoadNextScene()
  {
    button.PlayOneShot(button_clip);
    int buildIndex = SceneManager.GetActiveScene().buildIndex;
    // Build index 4 wraps back to scene 0, and every other index moves forward by one.
    if(buildIndex == 4) SceneManager.LoadScene(0); //after the fourth scene, we go to the game over 
    //screen which doesn't have a specified scene number. We just want to load back into our game screen
    else
    {
      SceneManager.LoadScene(buildIndex + 1);
    }
  }
  public void ExitGame()
  {
    Application.Quit();
  }
}
