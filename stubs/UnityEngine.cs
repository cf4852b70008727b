// Stands in for the Unity engine: what the scripts call, and Scene to load and play a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// The rotation argument is ignored here, while Unity applies it to the copy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name);
        foreach (var c in original.components)
            if (c is not Transform) copy.Add((Component)c.MemberwiseClone());
        copy.transform.position = position;
        return copy;
    }

    public static void Destroy(GameObject obj) => obj.destroyed = true;
}

// A prefab is a GameObject taken out of Scene.objects.
public class GameObject : Object
{
    internal List<Component> components = new();
    internal bool destroyed;
    public Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Scene.objects.Add(this); }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c) { c.gameObject = this; components.Add(c); (c as MonoBehaviour)?.Call("Awake"); return c; }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Scene.objects.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
    bool started;
    IEnumerator routine;
    float wakeAt;

    /// <summary>
    /// A new coroutine replaces the running one here, while Unity runs several at once.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { this.routine = routine; Resume(); }

    void Resume()
    {
        if (routine.MoveNext()) wakeAt = Scene.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
        else routine = null;
    }

    /// <summary>
    /// Only non-public methods are found, while Unity calls Awake, Start and Update whether they
    /// are public or not.
    /// </summary>
    internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Tick()
    {
        if (!started) { started = true; Call("Start"); }
        if (routine != null && Scene.time >= wakeAt) Resume();
        Call("Update");
    }
}

public record WaitForSeconds(float seconds);

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Unity divides the force by the body's mass; here the mass is taken as one.
    /// </summary>
    public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * Scene.deltaTime;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"plays {clip.name} at volume {volumeScale}");
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}

public struct Quaternion { public static Quaternion identity => default; }

public record struct Color(float r, float g, float b, float a)
{
    public static Color red => new(1, 0, 0, 1);
    public static Color white => new(1, 1, 1, 1);
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Input { public static bool anyKey; }

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static void Save() => System.IO.File.WriteAllLines("PlayerPrefs.txt", values.Select(v => $"{v.Key}={v.Value}"));
}

public static class Scene
{
    public static List<GameObject> objects = new();
    public static float time, deltaTime = 0.02f;

    public static void Load() => objects.Clear();

    // Plays one frame as Unity does: destroyed objects leave at its end.
    public static void Frame()
    {
        time += deltaTime;
        foreach (var b in objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()))
            if (b.enabled) b.Tick();
        objects.RemoveAll(o => o.destroyed);
    }
}
