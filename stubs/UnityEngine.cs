//A stand-in for the Unity engine
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
public class SerializeField : Attribute { }
public class Object
{
  public string name;
  /// <summary>
  /// Removes the object at once, while Unity destroys it after the current frame's update loop.
  /// </summary>
  public static void Destroy(Object obj) => Engine.live.Remove((GameObject)obj);
  public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
  /// <summary>
  /// Makes a bare object with the original's name and the given position only; Unity clones all
  /// components and adds "(Clone)" to the name.
  /// </summary>
  public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
    new GameObject(original.name) { transform = { position = position } };
}
public class GameObject : Object
{
  public string tag;
  public Transform transform = new();
  internal bool kept;
  internal List<Component> components = new();
  public GameObject(string name)
  {
    this.name = name;
    Engine.live.Add(this);
  }
  public T AddComponent<T>() where T : Component, new()
  {
    T component = new T { gameObject = this };
    components.Add(component);
    Engine.Call(component, "Awake");
    return component;
  }
  public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
  public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.live.FindAll(playing => playing.tag == tag).ToArray();
}
public class Component : Object
{
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component { internal bool started; }
public class Transform { public Vector3 position; public Quaternion rotation; }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class SpriteRenderer : Component { public Sprite sprite; }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("plays " + clip.name); }
public class Sprite : Object { }
public class AudioClip : Object { }
public class Collision2D { }
public struct Quaternion { }
public record struct Vector3(float x, float y) { public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y); }
public record struct Vector2(float x, float y)
{
  public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
  public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
  public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}
public static class Input
{
  public static Vector3 mousePosition;
  internal static int buttonDown;
  public static bool GetMouseButtonDown(int button) => button == buttonDown;
}
/// <summary>
/// Fixed at 800 here, while Unity reports the real screen width.
/// </summary>
public static class Screen { public static int width = 800; }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }
/// <summary>
/// NextSingle is below 1, so max is never returned; Unity's float Range can return max.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static event Action quitting; public static void Quit() => quitting?.Invoke(); }
public static class Engine
{
  public static List<GameObject> live = new();
  public static GameObject Find(string name) => live.Find(playing => playing.name == name);
  public static void Frame(int buttonDown = -1)
  {
    Input.buttonDown = buttonDown;
    List<MonoBehaviour> scripts = live.SelectMany(playing => playing.components.OfType<MonoBehaviour>()).ToList();
    foreach(MonoBehaviour script in scripts.Where(script => !script.started))
    {
      script.started = true;
      Call(script, "Start");
    }
    foreach(MonoBehaviour script in scripts) Call(script, "Update");
  }
  public static void Collide(GameObject first, GameObject second)
  {
    foreach(Component script in first.components.Concat(second.components)) Call(script, "OnCollisionEnter2D", new Collision2D());
  }
  public static T Set<T>(this T script, string field, object value)
  {
    script.GetType().GetField(field, Instance | NonPublic).SetValue(script, value);
    return script;
  }
  internal static void Call(Component script, string method, params object[] parameters)
  {
    if(live.Contains(script.gameObject)) script.GetType().GetMethod(method, Instance | NonPublic)?.Invoke(script, parameters);
  }
}
}

namespace UnityEngine.SceneManagement
{
public record struct Scene(int buildIndex) { public string name => SceneManager.names[buildIndex]; }
public static class SceneManager
{
  internal static string[] names = { "Start", "Level1", "Level2", "Level3", "GameOver" };
  static Scene active;
  public static event Action<Scene> sceneLoaded;
  public static Scene GetActiveScene() => active;
  public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(names, sceneName));
  public static void LoadScene(int sceneBuildIndex)
  {
    Engine.live.RemoveAll(playing => !playing.kept);
    active = new(sceneBuildIndex);
    sceneLoaded?.Invoke(active);
  }
}
}
