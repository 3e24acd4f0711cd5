// Stands in for the Unity engine's player: scenes, frames, coroutines, input, PlayerPrefs and the
// phone's services. The host hands in the scenes and plays frames; what a phone would show or
// open is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wake;
        }

        /// <summary>
        /// The scenes in build order, each a name and what builds it.
        /// </summary>
        public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<string> Drawn = new List<string>();
        public static bool HasQuit;

        /// <summary>
        /// What a phone's service finishes later: it runs as the next frame begins.
        /// </summary>
        public static event Action NextFrame;
        internal static int nextLevel = -1;
        static readonly List<Routine> routines = new List<Routine>();
        static float time;

        /// <summary>
        /// Drops what an earlier start left, loads scene 0 and plays its first frame.
        /// </summary>
        public static void Start(params (string name, Action build)[] scenes)
        {
            foreach (var gameObject in Objects)
                Object.Destroy(gameObject);
            Objects.Clear();
            routines.Clear();
            NextFrame = null;
            Scenes.Clear();
            Scenes.AddRange(scenes);
            HasQuit = false;
            Load(0);
            Frame(0);
        }

        public static void Frame(float seconds)
        {
            time += seconds;
            var later = NextFrame;
            NextFrame = null;
            if (later != null)
                later();
            var behaviours = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => b && !b.awake))
            {
                behaviour.awake = true;
                behaviour.Call("Awake");
            }
            foreach (var behaviour in behaviours.Where(b => b && !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b))
                behaviour.Call("Update");
            routines.RemoveAll(r => !r.owner);
            foreach (var routine in routines.Where(r => r.wake <= time).ToList())
                if (routine.owner)
                    Step(routine);
            Drawn.Clear();
            foreach (var behaviour in behaviours.Where(b => b))
            {
                GUI.matrix = Matrix4x4.identity;
                behaviour.Call("OnGUI");
            }
            Input.clicked = false;
            Input.key = null;
            Objects.RemoveAll(o => !o);
            if (nextLevel >= 0)
                Load(nextLevel);
        }

        /// <summary>
        /// A click at (x, y), screen pixels from the top left, for one frame.
        /// </summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.clicked = true;
            Frame(0);
        }

        public static void Press(KeyCode key)
        {
            Input.key = key;
            Frame(0);
        }

        /// <summary>
        /// The key goes down in the first frame and stays down for the rest.
        /// </summary>
        public static void Hold(KeyCode key, int frames)
        {
            Input.held = key;
            Press(key);
            for (int frame = 1; frame < frames; frame++)
                Frame(0);
            Input.held = null;
        }

        static void Load(int level)
        {
            foreach (var gameObject in Objects.Where(o => !o.kept))
                Object.Destroy(gameObject);
            Objects.RemoveAll(o => !o);
            nextLevel = -1;
            Application.loadedLevel = level;
            Scenes[level].build();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>
        /// Runs a coroutine up to its next yield; after WaitForSeconds it is due that much later.
        /// </summary>
        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.steps.Current as WaitForSeconds;
            routine.wake = time + (wait == null ? 0 : wait.seconds);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// The level loads at the end of this frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.nextLevel = index;
        }

        public static void LoadLevel(string name)
        {
            int index = Engine.Scenes.FindIndex(s => s.name == name);
            if (index < 0)
                Console.WriteLine("error: level '" + name + "' is not among the scenes");
            else
                LoadLevel(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.HasQuit = true;
        }
    }

    /// <summary>
    /// Kept as key=value lines in PlayerPrefs.txt in the working folder, read at start and written
    /// on each change.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>
    /// A click or a key press lasts one frame.
    /// </summary>
    public static class Input
    {
        internal static bool clicked;
        internal static KeyCode? key, held;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode code)
        {
            return held == code || key == code;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return key == code;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clicked;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Camera
    {
        public static Camera main = new Camera();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public struct Ray
    {
        internal Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the first active object whose collider holds the ray's screen point.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit
            {
                collider = Engine.Objects.Where(o => o && o.active).Select(o => o.GetComponent<Collider>())
                    .FirstOrDefault(c => c != null && c.rect.Contains(ray.origin))
            };
            return hit.collider != null;
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle activityIndicatorStyle)
        {
            style = activityIndicatorStyle;
        }

        public static void StartActivityIndicator()
        {
            Console.WriteLine("activity indicator " + style);
        }
    }
}
