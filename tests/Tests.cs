/*
 * Each test gets a new instance whose constructor sends console output to a StringWriter, plays
 * the full round in Program.Main, then reloads scene 1 and runs one frame so every Start has
 * already run. The engine's object list and scene state are static and shared, so each test works
 * on the objects left by this setup. Assertions read the captured text, since Debug.Log and
 * PlayOneShot both write lines to the console.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Engine;
using static UnityEngine.SceneManagement.SceneManager;

public class Tests
{
  System.IO.StringWriter output = new();
  GameObject ball;
  public Tests()
  {
    System.Console.SetOut(output);
    Program.Main();
    LoadScene(1);
    Frame();
    ball = Find("Ball");
  }

  [Fact]
  public void MenuButtons()
  {
    LoadScene(4);
    SceneLoader menu = Find("SceneLoader").GetComponent<SceneLoader>();
    Application.quitting += () => Debug.Log("quit");
    menu.ExitGame();
    menu.LoadNextScene();
    // The order comes from Build logging the scene name, then the quitting handler, then the click
    // sound and the next scene's name.
    Assert.EndsWith("GameOver\nquit\nplays click\nStart\n", output.ToString());
  }

  [Fact]
  public void Paddle()
  {
    Input.mousePosition = new Vector2(1000, 0);
    Frame();
    // A mouse x of 1000, which is past the 800 given by Screen.width, is expected to put the
    // paddle at 15.
    Assert.Equal(15, Find("Paddle").transform.position.x);
  }

  [Fact]
  public void BallLaunch()
  {
    Input.mousePosition = new Vector2(200, 0);
    Frame();
    Input.mousePosition = new();
    Frame(0);
    Assert.Equal(4, ball.transform.position.x);
    Assert.Equal(new Vector2(7, 7), ball.GetComponent<Rigidbody2D>().velocity);
  }

  [Fact]
  public void Bounce()
  {
    // Passing the ball twice runs its own handler twice with no paddle involved.
    Collide(ball, ball);
    Frame(0);
    Collide(ball, Find("Paddle"));
    Frame(0);
    Assert.NotEqual(new Vector2(7, 7), ball.GetComponent<Rigidbody2D>().velocity);
    // Exactly one bounce line is expected after the scene-name log.
    Assert.EndsWith("Level1\nplays bounce\n", output.ToString());
  }

  [Fact]
  public void Blocks()
  {
    GameObject block = Find("Block");
    Collide(ball, block);
    Collide(ball, block);
    Assert.Equal("broken", block.GetComponent<SpriteRenderer>().sprite.name);
    Collide(ball, block);
    // live[^1] is the last object added, which is expected to appear at the block's position after
    // the third hit.
    Assert.Equal(block.transform.position, live[^1].transform.position);
  }

  [Fact]
  public void LevelCleared()
  {
    // This relies only on the log from the round that Program.Main played in the constructor.
    Assert.Contains("\n1\nLevel2\n", output.ToString());
  }

  [Fact]
  public void Losing()
  {
    Assert.Contains("Level2\nGameOver\n", output.ToString());
  }

  [Fact]
  public void Music()
  {
    GameObject music = Find("Music");
    LoadScene(2);
    Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("music"));
    LoadScene(4);
    Frame();
    // Build adds no Music in scene 4, so an empty result also means the kept object from the
    // earlier scene has gone.
    Assert.Empty(GameObject.FindGameObjectsWithTag("music"));
  }
}
