/*
 * Swaps the block's sprite on its first and second hits. The third hit destroys it, counts it in
 * LevelManager.brokenBlocks and spawns the sparkle effect where it stood.
 */
using UnityEngine;

public class Block : MonoBehaviour
{
  [SerializeField] GameObject blockSparklesVFX;
  [SerializeField] Sprite[] blockSprites;
  //state vars
  int collisions = 0;
  Sprite startingSprite;
  private void Start() 
  {
    collisions = 0;
    startingSprite = GetComponent<SpriteRenderer>().sprite;
  }
    private void OnCollisionEnter2D(Collision2D collision) 
    {
      collisions++;
      // blockSprites needs at least two entries: hit one shows index 0 and hit two shows index 1.
      if(collisions == 1)
      {
        GetComponent<SpriteRenderer>().sprite = blockSprites[0];
      }
      else if(collisions == 2)
      {
        GetComponent<SpriteRenderer>().sprite = blockSprites[1];
      }
      else
      {
        LevelManager.brokenBlocks++; //have to get broken blocks variable from level manager
        Destroy(gameObject);
        Instantiate(blockSparklesVFX, transform.position, transform.rotation);
      }
    }
}
