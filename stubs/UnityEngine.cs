// Stand-in for the Unity engine, not the engine: only what the scripts in src/ use, and what a host
// calls to drive them (a scene of objects, one fixed frame step, a plain contact test).
using System.Collections;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public Vector3 normalized => ((N.Vector3)this).Length() > 1e-5f ? N.Vector3.Normalize(this) : default;
        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public record struct Color(float r, float g, float b);
    public enum Space { Self }

    public class Transform
    {
        public Vector3 position;
        public N.Quaternion rotation = N.Quaternion.Identity;
        public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
        public void Translate(Vector3 v) => position += (Vector3)N.Vector3.Transform(v, rotation);
        public void Rotate(Vector3 e, Space relativeTo) =>
            rotation *= N.Quaternion.CreateFromYawPitchRoll(e.y * MathF.PI / 180, e.x * MathF.PI / 180, e.z * MathF.PI / 180);
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();
        internal List<Component> components = new();

        /// <summary>
        /// The name is ignored here, unlike Unity, which gives the object that name.
        /// </summary>
        public GameObject(string name) => Engine.objects.Add(this);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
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
        internal bool started;
        List<(IEnumerator routine, float at)> waiting = new();

        public static void print(object message) => Console.WriteLine(message);
        public void StartCoroutine(IEnumerator routine) => Advance(routine);
        public void StopAllCoroutines() => waiting.Clear();
        void Advance(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
        internal void Resume()
        {
            foreach (var w in waiting.ToArray())
                if (w.at <= Time.time) { waiting.Remove(w); Advance(w.routine); }
        }
        // Messages are found by name, private ones included.
        internal void Send(string message, params object[] args) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
        /// <summary>
        /// Sets the position at once, unlike Unity's MovePosition, which moves the body during the
        /// next physics update.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class Material { public Color color; }
    public class Renderer : Component { public Material material = new Material(); }
    public class Collision { public GameObject gameObject; }
    public record WaitForSeconds(float seconds);
    public class RequireComponent(Type type) : Attribute { public Type type = type; }
    public class SerializeField : Attribute { }
    /// <summary>
    /// deltaTime is fixed at 0.02 for FixedUpdate and Update alike, unlike Unity, where Update's
    /// deltaTime varies with the frame rate.
    /// </summary>
    public static class Time { public const float deltaTime = 0.02f; public static float time; }

    public static class Input
    {
        public static HashSet<string> held = new();
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
    }

    // The host's part: the current scene's objects and one fixed step a call.
    public static class Engine
    {
        public static List<GameObject> objects = new();
        static HashSet<(GameObject, GameObject)> contacts = new();

        public static void Step()
        {
            Time.time += Time.deltaTime;
            Each(b => { if (!b.started) { b.started = true; b.Send("Start"); } b.Send("FixedUpdate"); });
            // Active objects within one unit of each other collide, once a contact.
            var touching = new HashSet<(GameObject, GameObject)>();
            var all = objects.ToArray();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                    if (all[i].activeSelf && all[j].activeSelf && N.Vector3.Distance(all[i].transform.position, all[j].transform.position) <= 1
                        && touching.Add((all[i], all[j])) && !contacts.Contains((all[i], all[j])))
                    {
                        Collide(all[i], all[j]);
                        Collide(all[j], all[i]);
                    }
            contacts = touching;
            Each(b => b.Send("Update"));
            Each(b => b.Resume());
        }

        static void Collide(GameObject self, GameObject other)
        {
            foreach (var b in self.components.OfType<MonoBehaviour>())
                b.Send("OnCollisionEnter", new Collision { gameObject = other });
        }

        static void Each(Action<MonoBehaviour> act)
        {
            foreach (var o in objects.ToArray())
                foreach (var b in o.components.OfType<MonoBehaviour>())
                    if (o.activeSelf) act(b);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        public static void LoadScene(string sceneName)
        {
            // Loads at once and throws for an unregistered name, unlike Unity, which loads on the
            // next frame and logs an error; old objects are deactivated, not destroyed.
            foreach (var o in Engine.objects) o.SetActive(false);
            Engine.objects.Clear();
            scenes[sceneName]();
        }
    }
}
