// Stand-in for the Unity engine: only what the scripts and the start call; Engine.Frame plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;
public struct Vector2 {
   public float x, y;
}
public struct Vector3 {
   public float x, y, z;
   public Vector3 (float x, float y, float z) {
      this.x = x;
      this.y = y;
      this.z = z;
   }
   public static Vector3 operator - (Vector3 a, Vector3 b) {
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
   }
}
public struct Quaternion {
}
public struct Rect {
   public Rect (float x, float y, float width, float height) {
   }
}
public struct Ray {
   public Vector3 origin;
}
public struct RaycastHit {
   public Transform transform;
}
public enum TouchPhase { Began, Moved }
public struct Touch {
   public Vector2 deltaPosition;
   public TouchPhase phase;
}
public class WaitForSeconds (float seconds) {
   public float seconds = seconds;
}

public class Object {
   public virtual string name { get; set; }
   static bool Gone (Object o) {
      return (object)o == null || !Engine.level.Contains(o as GameObject ?? ((Component)o).gameObject);
   }
   public static bool operator == (Object a, Object b) {
      return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : (object)a == b;
   }
   public static bool operator != (Object a, Object b) {
      return !(a == b);
   }
   public static implicit operator bool (Object o) {
      return !Gone(o);
   }
   /// <summary>
   /// Removes the object at once, whereas Unity destroys it after the current Update loop; a
   /// component passed here fails the GameObject cast, unlike Unity, which removes just that
   /// component.
   /// </summary>
   public static void Destroy (Object o) {
      Engine.level.Remove((GameObject)o);
   }
   public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
      var from = ((Component)original).gameObject;
      var copy = new GameObject(from.name + "(Clone)");
      copy.tag = from.tag;
      copy.Hold(from.components.Select(c => (Component)c.MemberwiseClone()));
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      return copy.GetComponent(original.GetType());
   }
}

public class GameObject : Object {
   public string tag;
   public List<Component> components;
   public GameObject (string name, params Type[] components) {
      this.name = name;
      Hold(components.Prepend(typeof(Transform)).Select(type => (Component)Activator.CreateInstance(type)));
      Engine.level.Add(this);
   }
   internal void Hold (IEnumerable<Component> made) {
      components = made.ToList();
      components.ForEach(c => c.gameObject = this);
   }
   public Transform transform => (Transform)components[0];
   public Camera camera => (Camera)GetComponent(typeof(Camera));
   public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
   public Component GetComponent (Type type) {
      return components.Find(type.IsInstanceOfType);
   }
   public static GameObject Find (string name) {
      return Engine.level.Find(g => g.name == name);
   }
}

public class Component : Object {
   public GameObject gameObject;
   public override string name => gameObject.name;
   public Transform transform => gameObject.transform;
   public string tag => gameObject.tag;
   public GUIText guiText => gameObject.guiText;
   public Collider collider => (Collider)GetComponent(typeof(Collider));
   public Component GetComponent (Type type) {
      return gameObject.GetComponent(type);
   }
}
public class Transform : Component {
   public Vector3 position;
   public Quaternion rotation;
   public Transform parent;
}
public class GUIText : Component {
   public string text;
}
public class Collider : Component {
}
public class BoxCollider : Collider {
   public Vector3 size = new Vector3(1, 1, 1);
}
public class Camera : Component {
   public Ray ScreenPointToRay (Vector3 point) {
      return new Ray { origin = new Vector3(point.x, point.y, transform.position.z) };
   }
}
public class MonoBehaviour : Component {
   public void StartCoroutine (IEnumerator routine) {
      Engine.Resume(this, routine);
   }
}

public static class Physics {
   /// <summary>
   /// Ignores the ray's direction and distance and picks the box nearest the camera whose x and y
   /// span covers the origin, unlike Unity, which casts along the ray.
   /// </summary>
   public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
      var box = Engine.Boxes().Where(b => Math.Abs(ray.origin.x - b.transform.position.x) * 2 <= b.size.x && Math.Abs(ray.origin.y - b.transform.position.y) * 2 <= b.size.y)
         .OrderBy(b => b.transform.position.z - b.size.z / 2).FirstOrDefault();
      hit = new RaycastHit { transform = box?.transform };
      return box != null;
   }
}
public static class Input {
   public static Touch[] touches = [];
   public static Vector3 mousePosition;
   public static bool buttonHeld, buttonWasHeld;
   public static int touchCount => touches.Length;
   public static Touch GetTouch (int index) {
      return touches[index];
   }
   /// <summary>
   /// The button name is ignored here, unlike Unity, which checks the named button.
   /// </summary>
   public static bool GetButtonDown (string button) {
      return buttonHeld && !buttonWasHeld;
   }
   public static bool GetButtonUp (string button) {
      return buttonWasHeld && !buttonHeld;
   }
}
public static class Mathf {
   public static float Clamp (float value, float min, float max) {
      return Math.Clamp(value, min, max);
   }
   public static float Round (float f) {
      return MathF.Round(f);
   }
}
public static class Debug {
   public static void Log (object message) {
      Console.Error.WriteLine(message);
   }
}
public static class PlayerPrefs {
   static Dictionary<string, int> kept = new();
   public static void SetInt (string key, int value) {
      kept[key] = value;
   }
   /// <summary>
   /// Values live only in memory, unlike Unity, which persists them between runs.
   /// </summary>
   public static int GetInt (string key) {
      return kept.GetValueOrDefault(key);
   }
}
public static class Screen {
   public const int width = 800, height = 600;
}
public static class GUI {
   public static void Label (Rect position, string text) {
      Engine.labels.Add(text);
   }
}
public static class Time {
   public static float time;
   /// <summary>
   /// Fixed at 0.1, unlike Unity, where it varies frame to frame.
   /// </summary>
   public const float deltaTime = 0.1f;
}
public static class Random {
   static System.Random generator = new();
   public static int seed { set { generator = new System.Random(value); } }
   public static int Range (int min, int max) {
      return generator.Next(min, max);
   }
}
public static class Application {
   public static void LoadLevel (int index) {
      Engine.levelToLoad = index;
   }
}

public static class Engine {
   public static List<GameObject> level = new();
   public static List<string> labels = new();
   public static Action<int> build;
   public static int levelToLoad = -1;
   static int frame;
   static HashSet<MonoBehaviour> started = new();
   static List<(MonoBehaviour owner, IEnumerator routine, int from, float seconds)> waiting = new();

   public static void Frame () {
      if (levelToLoad >= 0) {
         level.Clear();
         build(levelToLoad);
         levelToLoad = -1;
      }
      Time.time = ++frame * Time.deltaTime;
      labels.Clear();
      var scripts = level.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
      foreach (var b in scripts.Where(started.Add))
         Send(b, "Start");
      foreach (var b in scripts)
         if (b) Send(b, "Update");
      foreach (var w in waiting.ToList())
         if (!w.owner || (frame - w.from) * Time.deltaTime >= w.seconds) {
            waiting.Remove(w);
            if (w.owner) Resume(w.owner, w.routine);
         }
      var boxes = Boxes();
      // OnTriggerEnter is sent on every frame two boxes overlap, unlike Unity, which sends it once
      // on entering.
      foreach (var a in boxes)
         foreach (var b in boxes)
            if (a != b && a && b && Overlap(a, b))
               foreach (var script in a.gameObject.components.OfType<MonoBehaviour>())
                  Send(script, "OnTriggerEnter", b);
      foreach (var b in scripts)
         if (b) Send(b, "OnGUI");
      Input.buttonWasHeld = Input.buttonHeld;
   }
   internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
      if (routine.MoveNext())
         waiting.Add((owner, routine, frame, ((WaitForSeconds)routine.Current).seconds));
   }
   internal static List<BoxCollider> Boxes () {
      return level.Select(g => g.GetComponent(typeof(BoxCollider))).OfType<BoxCollider>().ToList();
   }
   static bool Overlap (BoxCollider a, BoxCollider b) {
      var d = a.transform.position - b.transform.position;
      return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
   }
   static void Send (MonoBehaviour b, string message, params object[] args) {
      b.GetType().GetMethod(message)?.Invoke(b, args);
   }
}
