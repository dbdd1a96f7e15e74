// Stands in for Unity's UnityEngine: only what src/ calls, plus Engine, the host's frame loop.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static T FindObjectOfType<T>() where T : Component => Engine.components.OfType<T>().FirstOrDefault(c => c.gameObject.activeSelf);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    public GameObject() => transform = AddComponent<Transform>();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        Engine.components.Add(component);
        return component;
    }
    public T GetComponent<T>() where T : Component => Engine.components.OfType<T>().FirstOrDefault(c => c.gameObject == this);
    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Transform : Component { public Vector3 position; }
public class Collider : Component { }
public class Collision { public Collider collider; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class MonoBehaviour : Component
{
    public bool enabled = true;
    public void StartCoroutine(IEnumerator routine)
    {
        // Only a WaitForSeconds yield resumes the routine here; any other yield, null included,
        // ends it, while Unity resumes such a routine on the next frame.
        if (routine.MoveNext() && routine.Current is WaitForSeconds wait)
            Engine.timers.Add((Engine.clock + wait.seconds, () => StartCoroutine(routine)));
    }
    public void Invoke(string methodName, float time) => Engine.timers.Add((Engine.clock + time, () => Engine.Send(gameObject, methodName)));
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public RigidbodyConstraints constraints;
    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
        velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);
}

public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }
public enum ForceMode { Force, VelocityChange }

public static class Time { public static float deltaTime = 0.02f; }
public static class Input
{
    public static string keys = "";
    public static bool GetKey(string name) => keys.Contains(name);
}
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

public static class Engine
{
    public static List<Component> components = new();
    public static float clock;
    public static List<(float due, System.Action action)> timers = new();

    public static void Send(GameObject target, string message, object value = null)
    {
        foreach (var script in components.OfType<MonoBehaviour>().Where(s => s.enabled && s.gameObject == target).ToList())
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, value == null ? null : new[] { value });
    }

    internal static void SendAll(string message)
    {
        foreach (var transform in components.OfType<Transform>().Where(t => t.gameObject.activeSelf).ToList())
            Send(transform.gameObject, message);
    }

    public static void Frame()
    {
        SendAll("FixedUpdate");
        foreach (var body in components.OfType<Rigidbody>())
            if (body.constraints == 0) body.transform.position += body.velocity * Time.deltaTime;
        SendAll("LateUpdate");
        clock += Time.deltaTime;
        foreach (var timer in timers.Where(t => t.due <= clock).ToList())
            if (timers.Remove(timer)) timer.action();
    }
}
