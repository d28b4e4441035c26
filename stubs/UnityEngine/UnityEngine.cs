// A plain stand-in for the Unity engine: what src/ calls, and its player loop.
using System.Collections;
using System.Reflection;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class SerializeField : Attribute;

public enum KeyCode { E, R }

public enum Color { red }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);

    /// <summary>
    /// Draws nothing here, while Unity's Debug.DrawRay draws the line in the Scene view.
    /// </summary>
    public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
}

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float deltaTime, time;
}

public static class Extensions
{
    extension(Vector3)
    {
        public static Vector3 zero => Vector3.Zero;
        public static Vector3 forward => Vector3.UnitZ;
    }

    extension(ref Vector3 v)
    {
        public void Normalize() => v = v == Vector3.Zero ? v : Vector3.Normalize(v);
    }

    extension(Quaternion)
    {
        public static Quaternion identity => Quaternion.Identity;

        public static Quaternion LookRotation(Vector3 forward) => forward == Vector3.Zero ? Quaternion.Identity
            : Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.X, forward.Z), -MathF.Asin(forward.Y / forward.Length()), 0);
    }
}

public static class Input
{
    internal static string keys;

    /// <summary>
    /// Gives -1, 0 or 1 at once from the held keys, where Unity smooths keyboard axes by their
    /// sensitivity and gravity settings.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? Axis('D', 'A') : Axis('W', 'S');

    static float Axis(char plus, char minus) => (keys.Contains(plus) ? 1 : 0) - (keys.Contains(minus) ? 1 : 0);

    public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString());
}

public class Object
{
    public string name;

    /// <summary>
    /// Returns nothing here, while Unity's Instantiate returns the new copy.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.name += "(Clone)";
        copy.components = [.. original.components.Select(c => (Component)c.MemberwiseClone())];
        copy.components.ForEach(c => c.gameObject = copy);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        Engine.scene.Add(copy);
    }

    public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;
}

public class GameObject : Object
{
    public string tag;
    internal List<Component> components = [];
    internal float destroyAt = float.PositiveInfinity;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        foreach (var type in components.Prepend(typeof(Transform)))
            this.components.Add((Component)Activator.CreateInstance(type));
        this.components.ForEach(c => c.gameObject = this);
    }

    public bool activeSelf { get; private set; } = true;

    public Transform transform => (Transform)components[0];

    /// <summary>
    /// Only sets the flag: unlike Unity, it calls no OnDisable or OnEnable and leaves the object's
    /// coroutines running.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public string tag => gameObject.tag;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    public void Translate(Vector3 translation) => position += Vector3.Transform(translation, rotation);
}

public class Collider : Component;

public class MonoBehaviour : Component
{
    internal bool started;

    public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
}

public static class Engine
{
    public static List<GameObject> scene = [];
    static List<(MonoBehaviour by, IEnumerator routine, float at)> waits = [];

    static MemberInfo Find(Type type, string name) =>
        type == null ? null : type.GetMember(name, Instance | Public | NonPublic | DeclaredOnly).FirstOrDefault() ?? Find(type.BaseType, name);

    public static void Set(GameObject go, object values)
    {
        foreach (var property in values.GetType().GetProperties())
            foreach (var component in go.components)
                if (Find(component.GetType(), property.Name) is FieldInfo field)
                    field.SetValue(component, property.GetValue(values));
    }

    static void Send(Component component, string message, params object[] args) =>
        (Find(component.GetType(), message) as MethodInfo)?.Invoke(component, args);

    static List<T> Active<T>() => scene.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<T>()).ToList();

    internal static void Run(MonoBehaviour by, IEnumerator routine)
    {
        if (routine.MoveNext())
            waits.Add((by, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
    }

    public static void Frame(float deltaTime, string keys)
    {
        Time.time += Time.deltaTime = deltaTime;
        Input.keys = keys;
        foreach (var behaviour in Active<MonoBehaviour>().Where(b => !b.started))
        {
            behaviour.started = true;
            Send(behaviour, "Start");
        }
        foreach (var behaviour in Active<MonoBehaviour>())
            Send(behaviour, "Update");
        // Strictly after: a wait begun this frame ends in a later one.
        foreach (var wait in waits.Where(w => w.at < Time.time && scene.Contains(w.by.gameObject)).ToList())
        {
            waits.Remove(wait);
            Run(wait.by, wait.routine);
        }
        var colliders = Active<Collider>();
        // OnTriggerEnter is sent on every frame that two active colliders are within one unit, not
        // once on entry as in Unity, and no Rigidbody or trigger flag is needed.
        foreach (var collider in colliders)
            foreach (var other in colliders)
                if (other != collider && Vector3.Distance(collider.transform.position, other.transform.position) <= 1)
                    foreach (var component in collider.gameObject.components)
                        Send(component, "OnTriggerEnter", other);
        scene.RemoveAll(go => go.destroyAt <= Time.time);
    }
}
