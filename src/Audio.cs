using UnityEngine;
using UnityEngine.SceneManagement;

public class Audio : MonoBehaviour
{
  private void Awake() 
  {
    // Counts this object too, so more than one means a copy from an earlier scene already exists.
    if(GameObject.FindGameObjectsWithTag("music").Length > 1)
    {
      Destroy(gameObject);
    }
    DontDestroyOnLoad(gameObject);
  }
  private void Update()
  {
    //prevents 2 different songs from playing at the same time
    if(SceneManager.GetActiveScene().name == "GameOver") Destroy(gameObject);
  }
}
