// A stand-in for the Unity engine: the engine's own part, which no script calls. The host runs
// frames through it and clicks the screen, as the engine and the player would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Clock time in seconds.
        /// </summary>
        public static float time;

        /// <summary>
        /// The loaded scene's objects, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// What the last frame's OnGUI drew: texture names and button style names, with their rects.
        /// </summary>
        public static readonly List<(string name, Rect rect)> drawn = new List<(string name, Rect rect)>();

        internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour script, string method, float due)>();

        internal static (float x, float y)? click;

        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>
        /// A click at a screen point, for the next frame's OnGUI.
        /// </summary>
        public static void Click(float x, float y) {
            click = (x, y);
        }

        /// <summary>
        /// Advances the clock by step, then calls every active script's Start once before its
        /// first Update, then Update, then the Invokes that are due, then OnGUI.
        /// </summary>
        public static void Frame(float step) {
            time += step;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in scene) {
                if (gameObject.activeSelf) {
                    scripts.AddRange(gameObject.components.OfType<MonoBehaviour>());
                }
            }
            foreach (MonoBehaviour script in scripts) {
                if (started.Add(script)) {
                    Call(script, "Start");
                }
                Call(script, "Update");
            }
            foreach (var invoke in invokes.ToArray()) {
                if (invoke.due <= time) {
                    invokes.Remove(invoke);
                    Call(invoke.script, invoke.method);
                }
            }
            drawn.Clear();
            foreach (MonoBehaviour script in scripts) {
                Call(script, "OnGUI");
            }
            click = null;
        }

        /// <summary>
        /// Destroys the loaded scene's objects, and with them their pending Invokes.
        /// </summary>
        internal static void Unload() {
            foreach (GameObject gameObject in scene.ToArray()) {
                Object.Destroy(gameObject);
            }
        }

        private static void Call(MonoBehaviour script, string method) {
            if (!script.destroyed) {
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
            }
        }
    }
}
