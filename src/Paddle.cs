using UnityEngine;

public class Paddle : MonoBehaviour
{
  //Configuration parameters
  [SerializeField] float screenWidthInUnits = 16f;
  [SerializeField] float minX = 1f; 
  [SerializeField] float maxX = 15f; //min and max x because we want paddle to appear 
                                  //starting at the 2nd block and ending at 2nd-to-last block
  [SerializeField] Ball ball;
  //automation parameter for testing purposes:
  [SerializeField] bool isAutomated;
  private void Start() 
  {
  }

  private void Update()
  {
    if (isAutomated == false)
    {
    //Mouse position changes position of paddle
    float mousePos = Input.mousePosition.x / Screen.width * screenWidthInUnits;
    mousePos = Mathf.Clamp(mousePos, minX, maxX);
    Vector2 paddlePos = new Vector2(mousePos, transform.position.y);
    transform.position = paddlePos;    
    }
    else
    {
      // Automated mode follows the ball's x and keeps the paddle's height. The ball field must be
      // assigned.
      transform.position = new Vector2(ball.transform.position.x, transform.position.y);
    }
  }
}
