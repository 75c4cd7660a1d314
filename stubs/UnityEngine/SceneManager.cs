// Stand-in for the Unity engine's scene loading and frame loop, the host's side: scenes are
// registered by name with an action that builds them, and the host runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Holds the whole simulated world in static lists. RunFrame first loads any requested scene,
    /// destroying the old objects and dropping their invokes, coroutines and trigger state. It then
    /// advances Time and sends Awake, Start and Update through Call's reflection. After that it
    /// fires due Invoke calls and coroutine steps, checks trigger exits and ends the input frame.
    /// </summary>
    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly Dictionary<Collider, List<Collider>> inside = new Dictionary<Collider, List<Collider>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static int pending = -1;

        /// <summary>Adds a scene; its build index is the order added.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>The objects of the loaded scene.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Runs frames of 1/60 s for the given time.</summary>
        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
                RunFrame(1f / 60);
        }

        public static void RunFrame(float seconds)
        {
            if (pending >= 0)
                Load();
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var component in Live().Where(c => !c.awoken).ToList())
            {
                component.awoken = true;
                Call(component, "Awake");
            }
            foreach (var component in Live().Where(c => !c.started && Enabled(c)).ToList())
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (var component in Live().Where(c => c.started).ToList())
                if (!component.destroyed && component.gameObject.activeInHierarchy && Enabled(component))
                    Call(component, "Update");
            var dueInvokes = invokes.FindAll(i => i.due <= Time.time);
            invokes.RemoveAll(i => i.due <= Time.time);
            foreach (var (owner, method, _) in dueInvokes)
                if (!owner.destroyed)
                    Call(owner, method);
            var dueRoutines = routines.FindAll(r => r.due <= Time.time);
            routines.RemoveAll(r => r.due <= Time.time);
            foreach (var (owner, routine, _) in dueRoutines)
                if (!owner.destroyed && owner.gameObject.activeInHierarchy)
                    Step(owner, routine);
            TriggerExits();
            Input.EndFrame();
        }

        static void Load()
        {
            foreach (var gameObject in objects.ToList())
                Object.Destroy(gameObject);
            invokes.Clear();
            routines.Clear();
            inside.Clear();
            Application.loadedLevel = pending;
            Application.loadedLevelName = scenes[pending].name;
            pending = -1;
            scenes[Application.loadedLevel].build();
        }

        static List<Component> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

        static bool Enabled(Component component) => !(component is Behaviour behaviour) || behaviour.enabled;

        internal static IEnumerable<Collider> Colliders() => Live().OfType<Collider>();

        /// <summary>A trigger that an active collider leaves gets OnTriggerExit.</summary>
        static void TriggerExits()
        {
            // Only exits are reported here; Unity also sends OnTriggerEnter and OnTriggerStay.
            var colliders = Colliders().ToList();
            foreach (var zone in colliders.Where(c => c.isTrigger))
            {
                var now = colliders.Where(c => !c.isTrigger && zone.Overlaps(c)).ToList();
                if (inside.TryGetValue(zone, out var before))
                    foreach (var left in before.Where(c => !now.Contains(c) && c.gameObject.activeInHierarchy))
                        foreach (var script in zone.gameObject.components.ToList())
                            if (Call(script, "OnTriggerExit", left) == null)
                                Call(script, "OnTriggerExit");
                inside[zone] = now;
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Log(owner, e);
                return;
            }
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add((owner, routine, Time.time + wait));
        }

        /// <summary>
        /// Calls the component's method of that name taking these arguments and returns its result
        /// (true for a void one); a missing method does nothing and gives null.
        /// </summary>
        internal static object Call(Component component, string name, params object[] args)
        {
            var key = (component.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = component.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null)
                return null;
            try
            {
                return method.Invoke(component, args) ?? true;
            }
            catch (TargetInvocationException e)
            {
                Log(component, e.InnerException);
                return true;
            }
        }

        static void Log(Component component, Exception e) =>
            Console.WriteLine($"{e.GetType().Name} in {component.GetType().Name} on {component.gameObject.name}: {e.Message}");
    }
}
