// Stand-in for Unity: only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public class Transform
{
    public Vector2 position;
    /// <summary>
    /// Translate ignores z in this stub, while Unity also moves the transform along z.
    /// </summary>
    public void Translate(float x, float y, float z) => position = new Vector2(position.x + x, position.y + y);
}

public class GameObject
{
    public Transform transform = new();
    List<MonoBehaviour> components = new();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => (T)(object)components.Find(component => component is T);
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Sprite
{
    public string name;
}

public class SpriteRenderer : MonoBehaviour
{
    public Sprite sprite;
    public bool flipX, flipY;
}

public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;
}

public class Animator : MonoBehaviour
{
    public Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
}

public enum KeyCode
{
    LeftShift
}

public static class Input
{
    public static float horizontal;
    public static KeyCode? held;
    /// <summary>
    /// GetAxisRaw ignores the axis name here and returns the static horizontal value, while Unity
    /// reads the named input axis.
    /// </summary>
    public static float GetAxisRaw(string axisName) => horizontal;
    public static bool GetKey(KeyCode key) => held == key;
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static int targetFrameRate;
}
