// Stand-in for the Unity engine, with only what the scripts and the start call.
using System.Reflection;

namespace UnityEngine.UI { public class Text { public string text; } }

namespace UnityEngine {
public class Object {
    public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
        var prefab = (GameObject) original;
        var copy = new GameObject { tag = prefab.tag, transform = { position = position, rotation = rotation } };
        foreach (var script in prefab.scripts)
            copy.Add ((MonoBehaviour) script.MemberwiseClone ());
        GameObject.scene.Add (copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, whereas Unity's Destroy waits until after the current Update
    /// loop.
    /// </summary>
    public static void Destroy (Object obj) => GameObject.scene.Remove ((GameObject) obj);
}

public class GameObject : Object {
    public static List<GameObject> scene = new (); // prefabs stay outside it
    public string tag;
    public Transform transform = new ();
    internal List<MonoBehaviour> scripts = new ();

    public static GameObject FindWithTag (string tag) => scene.Find (o => o.tag == tag);
    public T AddComponent<T> () where T : MonoBehaviour, new () => Add (new T ());

    internal T Add<T> (T script) where T : MonoBehaviour {
        script.gameObject = this;
        scripts.Add (script);
        return script;
    }

    // One frame, newest object first: each script's Start once, then its Update.
    public static void Frame (float deltaTime) {
        Time.deltaTime = deltaTime;
        foreach (var o in Enumerable.Reverse (scene.ToArray ()))
            foreach (var script in o.scripts) {
                if (!script.started)
                    script.Call ("Start");
                script.started = true;
                script.Call ("Update");
            }
    }
}

public class MonoBehaviour : Object {
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public T GetComponent<T> () => gameObject.scripts.OfType<T> ().FirstOrDefault ();
    internal void Call (string name) =>
        GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, null);
}

public class Transform {
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
    /// <summary>
    /// Moves along world axes and ignores rotation, unlike Unity's Translate, which by default
    /// moves in the object's own space.
    /// </summary>
    public void Translate (float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
}

public struct Vector3 { public float x, y, z; }
public struct Quaternion { }

public class Camera { public static Camera main = new (); public float fieldOfView = 60; }

public static class Time { public static float deltaTime; }

public static class Mathf {
    public static float Abs (float f) => Math.Abs (f);
    public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
}

public static class Input {
    public static Dictionary<string, float> axes = new ();
    /// <summary>
    /// An undefined axis gives 0 in this stub, unlike Unity, which throws an ArgumentException.
    /// </summary>
    public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
}

public static class PlayerPrefs {
    static Dictionary<string, int> prefs = new ();
    public static bool HasKey (string key) => prefs.ContainsKey (key);
    public static int GetInt (string key) => prefs.GetValueOrDefault (key);
    public static void SetInt (string key, int value) => prefs[key] = value;
    public static void DeleteAll () => prefs.Clear ();
}
}
