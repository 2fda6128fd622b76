// Stand-in for the Unity engine (UnityEngine and UnityEngine.AI): only what the scripts call, with no
// physics, renderer or navigation of its own. MonoBehaviour.RunFrame is the host's frame, which Unity
// does not expose.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> all = new();
        bool started;

        internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        public static void RunFrame()
        {
            Time.time += Time.deltaTime;
            foreach (var script in all.ToList())
            {
                if (!script.started) { script.started = true; script.Call("Start"); }
                script.Call("Update");
            }
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new();
        public Transform transform { get; }
        public GameObject() => transform = AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script) { MonoBehaviour.all.Add(script); script.Call("Awake"); }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        /// <summary>
        /// Angles are summed as they are, so -45 stays -45, whereas Unity reports eulerAngles
        /// between 0 and 360 (315).
        /// </summary>
        public void Rotate(Vector3 eulers) => rotation = new Quaternion { eulerAngles = rotation.eulerAngles + eulers };
    }

    public class Rigidbody : Component { public Vector3 velocity { get; set; } }

    public class Renderer : Component { public Material material { get; } = new(); }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new();
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 zero => default;
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 right => new(1, 0, 0);
        public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    // Holds its Euler angles: the scripts turn about one axis at a time.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color(float r, float g, float b)
    {
        public float r = r, g = g, b = b;
        public static Color blue => new(0, 0, 1);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 here, whereas Unity's deltaTime varies from frame to frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new();

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 point;
                do point = new Vector3(random.NextSingle() * 2 - 1, random.NextSingle() * 2 - 1, random.NextSingle() * 2 - 1);
                while (point.magnitude > 1);
                return point;
            }
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing here, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
    }
}

namespace UnityEngine.AI
{
    // The navmesh is the ground plane y = 0.
    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0, sourcePosition.z) };
            return System.Math.Abs(sourcePosition.y) <= maxDistance;
        }
    }

    public struct NavMeshHit { public Vector3 position; }

    public class NavMeshAgent : Behaviour
    {
        bool hasPath;
        public float stoppingDistance;
        public Vector3 destination { get; private set; }
        /// <summary>
        /// This is the straight-line distance to the destination, not the length of a path as in
        /// Unity.
        /// </summary>
        public float remainingDistance => hasPath ? (destination - transform.position).magnitude : 0;
        /// <summary>
        /// The destination is set at once and the call always returns true, whereas Unity computes
        /// the path over later frames and can return false.
        /// </summary>
        public bool SetDestination(Vector3 target) { destination = target; return hasPath = true; }
    }
}
