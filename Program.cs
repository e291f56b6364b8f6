//The start: builds each scene's objects and plays a round
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.Engine;

public static class Program
{
  /// <summary>
  /// The static constructor runs before Main's first line, so Build is subscribed before
  /// LoadScene(0) fires sceneLoaded, and every scene load, including later ones, gets its objects
  /// built.
  /// </summary>
  static Program() => SceneManager.sceneLoaded += Build;

  public static void Main()
  {
    SceneManager.LoadScene(0);
    Find("SceneLoader").GetComponent<SceneLoader>().LoadNextScene();
    Input.mousePosition = new Vector2(600, 0);
    // Frame() passes button -1, so no mouse button counts as down; this first frame also runs
    // Start on every script before any Update.
    Frame();
    // Frame(0) reports mouse button 0 as down for this one frame.
    Frame(0);
    // Each call runs OnCollisionEnter2D on the components of both the ball and the first live
    // object named Block, but Call skips objects that are no longer live.
    for(int hit = 0; hit < 9; hit++) Collide(Find("Ball"), Find("Block"));
    Frame();
    Frame();
    Collide(Find("Ball"), Find("LoseCollider"));
    Frame();
  }

  static void Build(Scene scene)
  {
    Debug.Log(scene.name);
    // Scenes 0 to 3 each create a Music object tagged "music"; the GameOver scene at index 4
    // creates none.
    if(scene.buildIndex < 4) new GameObject("Music") { tag = "music" }.AddComponent<Audio>();
    // Menu scenes 0 and 4 get only a SceneLoader with its button sound and return early, so they
    // have no paddle, ball or blocks.
    if(scene.buildIndex is 0 or 4)
    {
      GameObject menu = new GameObject("SceneLoader");
      menu.AddComponent<SceneLoader>().Set("button", menu.AddComponent<AudioSource>()).Set("button_clip", new AudioClip { name = "click" });
      return;
    }
    Paddle paddle = new GameObject("Paddle").AddComponent<Paddle>();
    GameObject ball = new GameObject("Ball") { transform = { position = new Vector2(0, 0.5f) } };
    ball.AddComponent<Rigidbody2D>();
    ball.AddComponent<AudioSource>();
    // Set writes private fields by reflection and returns its target, so the paddle and ball can
    // be linked in one chain; the field names must match the fields declared in Paddle and Ball.
    paddle.Set("ball", ball.AddComponent<Ball>().Set("paddle1", paddle).Set("bounce", new AudioClip { name = "bounce" }));
    GameObject sparkles = new GameObject("Sparkles");
    for(int x = 4; x < 16; x += 4)
    {
      GameObject block = new GameObject("Block") { transform = { position = new Vector2(x, 8) } };
      block.AddComponent<SpriteRenderer>();
      block.AddComponent<Block>().Set("blockSparklesVFX", sparkles).Set("blockSprites", new[] { new Sprite { name = "cracked" }, new Sprite { name = "broken" } });
    }
    new GameObject("LevelManager").AddComponent<LevelManager>().Set("totalBlocks", 3);
    new GameObject("LoseCollider").AddComponent<LoseCollider>();
  }
}
