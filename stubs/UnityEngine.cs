// A plain stand-in for the Unity engine: only what Controller and the example call.
namespace UnityEngine;

public enum KeyCode { Space }
public enum ForceMode { Impulse }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => FormattableString.Invariant($"({x:0.#}, {y:0.#}, {z:0.#})");
}

public static class Time { public static float deltaTime; }

public static class Input
{
    // set by the host
    public static readonly Dictionary<string, float> axes = new();
    public static KeyCode? keyDown;

    /// <summary>
    /// Unknown axes give 0 here, where Unity throws.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public class Transform
{
    public Vector3 position, eulerAngles;

    // along its own axes, as turned by its Y angle
    public void Translate(float x, float y, float z)
    {
        float a = eulerAngles.y * MathF.PI / 180, sin = MathF.Sin(a), cos = MathF.Cos(a);
        position += new Vector3(x * cos + z * sin, y, z * cos - x * sin);
    }

    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public class GameObject
{
    static readonly List<GameObject> all = new();
    readonly List<Component> components = new();
    public string tag;
    public Transform transform = new();
    public bool activeSelf { get; private set; } = true;

    /// <summary>
    /// The string sets the tag here, whereas Unity's constructor sets the name and leaves the tag
    /// Untagged.
    /// </summary>
    public GameObject(string tag = "Untagged")
    {
        this.tag = tag;
        all.Add(this);
    }

    // the newest, as a scene loads over the last
    public static GameObject FindGameObjectWithTag(string tag) => all.Last(o => o.tag == tag);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Collision { public GameObject gameObject; }

// mass 1, no gravity
public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// The mode is ignored and the velocity changes at once, unlike Unity, which applies the force
    /// at the next physics step.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}
