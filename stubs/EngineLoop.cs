// A plain stand-in for the Unity engine, not the engine: the stand-in's own player loop, with Time and Input.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> Invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(Object target, double due)> Destroys = new List<(Object, double)>();
        internal static double time;
        static HashSet<string> pressed = new HashSet<string>();
        internal static HashSet<string> down = new HashSet<string>();

        // Runs one frame of the given step: Start once before a component's first Update, Update on
        // active objects, then the due Invokes and Destroys.
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            (down, pressed) = (pressed, down);
            pressed.Clear();

            var live = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var component in live.Where(c => !c.started && c.gameObject.activeSelf))
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (var component in live.Where(c => c.started && !c.destroyed && c.gameObject.activeSelf))
            {
                Call(component, "Update");
            }

            // A small margin keeps a sum of frame steps from missing the time it should reach.
            var due = time + 1e-4;
            while (Invokes.Any(i => i.due <= due))
            {
                var invoke = Invokes.Where(i => i.due <= due).MinBy(i => i.due);
                Invokes.Remove(invoke);
                if (!invoke.target.destroyed)
                {
                    Call(invoke.target, invoke.method);
                }
            }
            foreach (var destroy in Destroys.Where(d => d.due <= due).ToList())
            {
                Destroys.Remove(destroy);
                DestroyNow(destroy.target);
            }
        }

        // Presses a key or button for the next frame.
        public static void Press(string name)
        {
            pressed.Add(name);
        }

        // Unloads the scene: all objects, pending calls, time and timeScale.
        public static void Unload()
        {
            Objects.Clear();
            Invokes.Clear();
            Destroys.Clear();
            pressed.Clear();
            down.Clear();
            time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        internal static void Call(Component component, string name, object value = null)
        {
            var method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        static void DestroyNow(Object target)
        {
            target.destroyed = true;
            if (target is GameObject gameObject)
            {
                Objects.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.transform.children.ToList().ForEach(c => DestroyNow(c.gameObject));
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }

    public static class Time
    {
        // The frame's step times timeScale.
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float time => (float)EngineLoop.time;
    }

    public static class Input
    {
        // True in the frame after the key or button was pressed.
        public static bool GetKeyDown(string name)
        {
            return EngineLoop.down.Contains(name);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return EngineLoop.down.Contains(buttonName);
        }
    }
}
