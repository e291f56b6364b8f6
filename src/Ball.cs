/*
 * Keeps the ball at its starting offset from the paddle until the first left click launches it at
 * a fixed velocity of (7, 7). After launch, each collision plays the bounce clip and adds a random
 * push.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
  //Parameters:
  [SerializeField] Paddle paddle1;
  [SerializeField] float randomFactor = 1f; //random x and y velocity added to ball at every collision
  float dx = 7f, dy = 7f;
  [SerializeField] AudioClip bounce;

  //States:
  Vector2 PaddleToBallVector;
  bool isLaunched;


  AudioSource source; //source of audio clip
  Rigidbody2D body; //rigidbody component of ball
  private void Start() 
  {
      PaddleToBallVector = transform.position - paddle1.transform.position;
      source = GetComponent<AudioSource>();
      body = GetComponent<Rigidbody2D>();
  }

  private void Update()
  {
    if(Input.GetMouseButtonDown(0) && isLaunched == false)
    {
      GetComponent<Rigidbody2D>().velocity = new Vector2(dx, dy);
      isLaunched = true;
    }
    if(isLaunched == false)
    {
      Vector2 paddlePos = new Vector2(paddle1.transform.position.x, paddle1.transform.position.y);
      transform.position = paddlePos + PaddleToBallVector;
    }
  }

    private void OnCollisionEnter2D(Collision2D collision) 
    {
      // Each component is drawn from 0 to randomFactor, so with 1 a velocity of (7, 7) could
      // become (7.4, 7.9) after one bounce.
      Vector2 randomVelocity = new Vector2(Random.Range(0f, randomFactor), Random.Range(0f, randomFactor));
      if(isLaunched == true)
      {
        source.PlayOneShot(bounce);
        body.velocity += randomVelocity;
      }    
    }
}
