// Stand-in for the Unity engine: the engine's own part, which a host calls to load scenes, give keys and run frames.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> Objects { get; } = new List<GameObject>();
        public static Action<string> Build;
        internal static string scene, pending;
        internal static double now;
        internal static List<GameObject> destroyed = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Press(KeyCode key) => Input.down.Add(key);
        public static void Release(KeyCode key) => Input.up.Add(key);

        public static void Load(string name)
        {
            Objects.Clear();
            destroyed.Clear();
            coroutines.Clear();
            touching.Clear();
            pending = null;
            scene = name;
            Build?.Invoke(name);
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) b.Call("Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!Objects.Contains(c.owner.gameObject)) coroutines.Remove(c);
                else if (now >= c.resumeAt) Resume(c);
            Touch();
            foreach (GameObject g in destroyed) Remove(g);
            destroyed.Clear();
            Input.down.Clear();
            Input.up.Clear();
            if (pending != null) Load(pending);
        }

        internal static void Resume(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.routine.MoveNext()) return;
            c.resumeAt = now + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
            coroutines.Add(c);
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        /// <summary>
        /// Only CircleCollider2D pairs count, and a new overlap calls OnTriggerEnter2D on both
        /// objects without the Rigidbody2D and trigger collider that Unity requires.
        /// </summary>
        static void Touch()
        {
            List<CircleCollider2D> colliders = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<CircleCollider2D>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i], b = colliders[j];
                    if (Vector3.Distance((Vector2)a.transform.position, (Vector2)b.transform.position) >= a.radius + b.radius)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) m.Call("OnTriggerEnter2D", b);
                        foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) m.Call("OnTriggerEnter2D", a);
                    }
                }
        }

        static void Remove(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
            g.transform.parent?.children.Remove(g.transform);
            Objects.Remove(g);
        }
    }
}
