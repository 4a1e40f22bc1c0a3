// A stand-in for the Unity engine: only the members that the scripts and examples/Play call.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<GameObject> children = new();
    List<Component> components = new();

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        SceneManager.objects.Add(this);
        foreach (var type in types)
            components.Add((Component)Activator.CreateInstance(type));
        components.ForEach(c => c.gameObject = this);
    }

    public static GameObject Find(string name) => SceneManager.objects.Find(g => g.activeSelf && g.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() => GetComponent<T>() ?? children.Select(g => g.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

    public void SendMessage(string methodName, params object[] values)
    {
        foreach (var c in components)
            if (activeSelf)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, values);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add(routine);
    }
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Collider : Component { }

public class Rigidbody : Component
{
    Vector3 velocity;

    public void AddForce(Vector3 force)
    {
        velocity += force * Time.deltaTime;
        // Position moves at once, unlike Unity, which applies forces in its physics step.
        transform.position += velocity * Time.deltaTime;
    }
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Console.WriteLine($"{gameObject.name} plays {clip?.name}".Trim());
    public void Stop() => Console.WriteLine(gameObject.name + " stops");
}

public static class Input
{
    public static float horizontal, vertical;
    public static bool mouseDown;
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : vertical;
    public static bool GetMouseButtonDown(int button) => mouseDown;
}

public static class Time
{
    /// <summary>
    /// Fixed here; Unity measures it each frame.
    /// </summary>
    public static float deltaTime = 0.1f;
}

public static class Mathf
{
    public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
        Console.WriteLine($"{key} saved: {value}");
    }
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public class AsyncOperation
{
    public float progress;
    public bool isDone;
}
