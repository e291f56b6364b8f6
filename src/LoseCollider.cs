/*
 * Any collision with this object loads the GameOver scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoseCollider : MonoBehaviour
{
  private void Start() 
  {
    
  }
    private void OnCollisionEnter2D(Collision2D collision) 
    {
      SceneManager.LoadScene("GameOver");
    }
}
