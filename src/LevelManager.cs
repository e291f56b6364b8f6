using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
  //params
  [SerializeField] int totalBlocks;
  //state vars
  public static int brokenBlocks = 0;

  private void Start() 
  {
    // The static count survives scene loads, so each level resets it.
    brokenBlocks = 0;
  }

  private void Update()
  {
    // The level advances only if totalBlocks equals the scene's breakable blocks.
    if(totalBlocks == brokenBlocks) 
    {
      int currentIndex = SceneManager.GetActiveScene().buildIndex;
      Debug.Log(currentIndex);
      SceneManager.LoadScene(currentIndex + 1); //current scene index + 1 bc next level has index of that + 1
    }
  }
}
