// Plain stand-in for the Unity engine, with only the members this project calls. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { None, Escape }

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

    public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));

    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

// No parents here, so local and world position are one.
public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Vector3 eulerAngles;

    public Vector3 localPosition
    {
        get { return position; }
        set { position = value; }
    }
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform = new Transform();
    internal List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    /// <summary>
    /// A method that no behaviour has is skipped silently here, while Unity's SendMessage by
    /// default logs an error when nothing receives it.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
        {
            behaviour.Call(methodName, value);
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// The component is removed at once here, while Unity defers destruction until later in the
    /// frame. Engine.Frame's Contains check is what skips a behaviour destroyed earlier in the same
    /// frame.
    /// </summary>
    public static void Destroy(Component component) => component.gameObject.components.Remove(component);
}

public class Collider : Component
{
}

public class Material
{
    Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class Renderer : Component
{
    public Material material = new Material();
}

public class WaitForSeconds
{
    internal float end;

    public WaitForSeconds(float seconds) => end = Time.time + seconds;
}

public class MonoBehaviour : Component
{
    bool started;
    List<IEnumerator> routines = new List<IEnumerator>();

    public static void print(object message) => Debug.Log(message);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add(routine);
        }
    }

    internal void Call(string methodName, object value)
    {
        MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }

    // One frame: Start once, Update, then the coroutines whose wait is over.
    internal void Step()
    {
        if (!started)
        {
            started = true;
            Call("Start", null);
        }
        Call("Update", null);
        foreach (IEnumerator routine in routines.ToArray())
        {
            if (!(routine.Current is WaitForSeconds wait && Time.time < wait.end) && !routine.MoveNext())
            {
                routines.Remove(routine);
            }
        }
    }
}

public static class Time
{
    public static float time;
    public static float deltaTime;
}

public static class Input
{
    public static KeyCode held;

    public static bool GetKey(KeyCode key) => key == held;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this process, while Unity stores PlayerPrefs on disk.
    /// </summary>
    static Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Application
{
    public static void LoadLevel(string name)
    {
        Debug.Log("LoadLevel " + name);
        Engine.nextScene = name;
    }

    public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

    public static void Quit() => Engine.quit = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

// Not in Unity: the stand-in's scene and frames, driven by the example.
public static class Engine
{
    public static List<GameObject> objects = new List<GameObject>();
    public static Action<string> buildScene;
    public static string nextScene;
    public static bool quit;

    public static void Load(string scene)
    {
        nextScene = null;
        objects.Clear();
        buildScene(scene);
    }

    public static void Frame()
    {
        // Every frame lasts exactly 0.02 s here, unlike Unity's measured deltaTime.
        Time.deltaTime = 0.02f;
        Time.time += Time.deltaTime;
        foreach (GameObject o in objects.ToArray())
        {
            foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>())
            {
                if (o.activeSelf && o.components.Contains(behaviour))
                {
                    behaviour.Step();
                }
            }
        }
        if (nextScene != null)
        {
            Load(nextScene);
        }
    }
}
