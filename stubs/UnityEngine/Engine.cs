// Stand-in for Unity, written for this project: the frame loop, scene loading, keys and saved preferences.
// Engine is the host's side: no script calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // the host's scene builders, by the number that Application.LoadLevel takes
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static int Scene { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static bool inFrame;
        static int? pendingScene;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int resumeFrame;
        }

        internal static void Load(int scene)
        {
            if (inFrame) { pendingScene = scene; return; }
            Clear();
            Scene = scene;
            if (Scenes.TryGetValue(scene, out var build)) build();
            Wake();
        }

        // one frame: Awake, Start, Update, the routines, LateUpdate; then what was destroyed goes and a new scene loads
        public static void Step()
        {
            inFrame = true;
            Wake();
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var s in scripts.Where(s => !s.started))
                if (Runs(s)) { s.started = true; Call(s, "Start"); }
            foreach (var s in scripts.Where(s => s.started))
                if (Runs(s)) Call(s, "Update");
            foreach (var r in routines.ToList())
                if (!r.owner.gameObject.active || r.owner.gameObject.destroyed) routines.Remove(r);
                else if (r.resumeFrame <= frame) Advance(r);
            foreach (var s in scripts.Where(s => s.started))
                if (Runs(s)) Call(s, "LateUpdate");
            frame++;
            Input.down.Clear();
            Input.up.Clear();
            inFrame = false;
            foreach (var o in doomed) { o.destroyed = true; objects.Remove(o); }
            doomed.Clear();
            if (pendingScene is int next) { pendingScene = null; Load(next); }
        }

        static void Clear()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            routines.Clear();
            doomed.Clear();
        }

        static bool Runs(MonoBehaviour s) => s.enabled && s.gameObject.active && !s.gameObject.destroyed;

        internal static void Wake()
        {
            foreach (var s in objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                if (!s.awoken) { s.awoken = true; Call(s, "Awake"); }
        }

        internal static void Advance(Routine r)
        {
            bool more;
            try { more = r.steps.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            routines.Remove(r);
            if (!more) return;
            routines.Add(r);
            int frames = r.steps.Current is WaitForSeconds w ? Math.Max(1, (int)Math.Ceiling(w.seconds / Time.deltaTime - 0.001)) : 1;
            r.resumeFrame = (inFrame ? frame : frame - 1) + frames;
        }

        // calls a script's method by name, public or not, as Unity does; an exception is printed and play goes on
        public static void Call(MonoBehaviour script, string method, params object[] args)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(script, m.GetParameters().Length == 0 ? null : args); }
            catch (Exception e) { Report(e is TargetInvocationException t ? t.InnerException : e); }
        }

        static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message);

        public static void Press(KeyCode key) { if (Input.held.Add(key)) Input.down.Add(key); }
        public static void Release(KeyCode key) { if (Input.held.Remove(key)) Input.up.Add(key); }

        // the physics engine's report of a contact between target and other
        public static void Send(GameObject target, string message, GameObject other)
        {
            if (!target.active) return;
            object arg = message.StartsWith("OnCollision") ? new Collision(other) : other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            foreach (var s in target.components.OfType<MonoBehaviour>().ToList())
                Call(s, message, arg);
        }

        // an empty world for a test: no scene, keys, time or saved preferences
        public static void Reset()
        {
            Clear();
            Input.held.Clear();
            Input.down.Clear();
            Input.up.Clear();
            frame = 0;
            Time.deltaTime = 0.02f;
            pendingScene = null;
            PlayerPrefs.Clear();
        }
    }

    public static class Application
    {
        // at the end of the frame (at once between frames) every object goes and the host builds the scene
        public static void LoadLevel(int index) => Engine.Load(index);
    }

    /// <summary>
    /// This stub has only these keys, numbered from zero. In Unity's KeyCode the values follow key
    /// codes, such as 32 for Space.
    /// </summary>
    public enum KeyCode { A, D, E, F, M, R, S, W, Space, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, RightShift }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        /// <summary>
        /// This stub always gives (0, 0, 0), where Unity gives the pointer's position in pixels.
        /// </summary>
        public static Vector3 mousePosition => new Vector3(0, 0, 0);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        /// <summary>
        /// This stub jumps to -1, 0 or 1 at once and reads any name other than Horizontal as
        /// Vertical. Unity eases keyboard axes toward those values over several frames and throws
        /// for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Held(KeyCode.RightArrow, KeyCode.D) - Held(KeyCode.LeftArrow, KeyCode.A)
            : Held(KeyCode.UpArrow, KeyCode.W) - Held(KeyCode.DownArrow, KeyCode.S);

        static float Held(KeyCode a, KeyCode b) => GetKey(a) || GetKey(b) ? 1 : 0;
    }

    // kept as key, tab, value lines in playerprefs.txt in the working directory
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0) =>
            Prefs.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => Prefs[key] = value.ToString();
        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) ? v : "";
        public static void SetString(string key, string value) => Prefs[key] = value;
        public static void Save() => File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "\t" + p.Value));

        internal static void Clear()
        {
            prefs = new Dictionary<string, string>();
            File.Delete(FileName);
        }
    }
}
