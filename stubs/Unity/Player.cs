// Stand-in for the Unity player (not the real engine): the frame loop and the text console that stands for screen and touch.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public static class Player
    {
        const double FrameSeconds = 1.0 / 30;
        const string Usage = "usage: show [path] | click <path> <Method> [arg] | type <path> <text> | key Escape | wait <seconds> | quit";

        /// <summary>Application.LoadLevel(name) calls build (at the end of the frame) after destroying the roots not kept.</summary>
        public static void RegisterScene(string name, Action build) { Runtime.scenes[name] = build; }

        /// <summary>One frame: Starts, Updates, invokes, coroutines, then end-of-frame destroys and a pending LoadLevel.</summary>
        public static void Step() { Runtime.Step(); }

        /// <summary>Frames at about 30 a second in real time for that long (at least one frame; stops early when quit is asked during it).</summary>
        public static void Run(float seconds)
        {
            var sw = Stopwatch.StartNew();
            Runtime.quit = false;
            do
            {
                double t0 = sw.Elapsed.TotalSeconds;
                Runtime.Step();
                double rest = FrameSeconds - (sw.Elapsed.TotalSeconds - t0);
                if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
            } while (sw.Elapsed.TotalSeconds < seconds && !Runtime.quit);
        }

        /// <summary>Runs one console command; returns what it printed.</summary>
        public static string Command(string line)
        {
            var w = new StringWriter();
            TextWriter saved = Runtime.Out;
            Runtime.Out = w;
            try { Execute((line ?? "").Trim(), w); }
            finally { Runtime.Out = saved; }
            return w.ToString();
        }

        static void Execute(string line, TextWriter w)
        {
            if (line.Length == 0 || line.StartsWith("#")) return;
            string[] p = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            string rest = p.Length > 1 ? p[1].Trim() : "";
            switch (p[0])
            {
                case "show":
                    if (rest.Length == 0) { foreach (GameObject root in Runtime.roots.ToArray()) Show(w, root, null); break; }
                    GameObject at = GameObject.Find(rest);
                    if (at == null) w.WriteLine("error: no active object at " + rest);
                    else Show(w, at, at.tr.parentT == null ? null : PathOf(at.tr.parentT.go));
                    break;
                case "click":
                {
                    string[] a = rest.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (a.Length < 2) { w.WriteLine(Usage); break; }
                    GameObject target = GameObject.Find(a[0]);
                    if (target == null) { w.WriteLine("error: no active object at " + a[0]); break; }
                    if (!SendMessage(target, a[1], a.Length > 2 ? a[2] : null, w)) w.WriteLine("error: no method " + a[1] + " on " + a[0]);
                    break;
                }
                case "type":
                {
                    string[] a = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (a.Length < 1) { w.WriteLine(Usage); break; }
                    GameObject target = GameObject.Find(a[0]);
                    UIInput input = target == null ? null : target.Get(typeof(UIInput)) as UIInput;
                    if (input == null) w.WriteLine("error: no active UIInput at " + a[0]);
                    else input.value = a.Length > 1 ? a[1] : "";
                    break;
                }
                case "key":
                    if (Enum.TryParse(rest, out KeyCode key)) Runtime.keysNext.Add(key); else w.WriteLine("error: unknown key " + rest);
                    break;
                case "wait":
                    if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) Run(s); else w.WriteLine(Usage);
                    break;
                case "quit":
                    Runtime.quit = true;
                    break;
                default:
                    w.WriteLine(Usage);
                    break;
            }
        }

        static string PathOf(GameObject g)
        {
            return g.tr.parentT == null ? g.objName : PathOf(g.tr.parentT.go) + "/" + g.PathName();
        }

        // One line per active object: path [Components] label="..." input="..." sprite="..." disabled pos=(x,y)
        static void Show(TextWriter w, GameObject g, string prefix)
        {
            if (!g.active || g.destroyed) return;
            string path = prefix == null ? g.objName : prefix + "/" + g.PathName();
            var sb = new StringBuilder(path).Append(" [");
            bool first = true;
            foreach (Component c in g.comps)
            {
                if (c is Transform) continue;
                if (!first) sb.Append(", ");
                sb.Append(c.GetType().Name);
                first = false;
            }
            sb.Append(']');
            foreach (Component c in g.comps)
            {
                if (c is UILabel l) sb.Append(" label=").Append(Quote(l.text));
                else if (c is UIInput i) sb.Append(" input=").Append(Quote(i.value));
                else if (c is UISprite s) sb.Append(" sprite=").Append(Quote(s.spriteName));
                else if (c is Collider b && !b.enabled) sb.Append(" disabled");
            }
            // Where it lies in its parent (a raised card, a moved row), when not at the origin.
            Vector3 p = g.tr.localPosition;
            if (p.x != 0 || p.y != 0) sb.Append(" pos=(").Append(p.x).Append(',').Append(p.y).Append(')');
            w.WriteLine(sb.ToString());
            foreach (Transform ch in g.tr.children.ToArray()) Show(w, ch.go, path);
        }

        static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
        }

        // What an NGUI button does: the method on every script of the object that has it (any visibility).
        static bool SendMessage(GameObject g, string method, string arg, TextWriter w)
        {
            bool found = false;
            foreach (Component c in g.comps.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                MethodInfo m = null;
                for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
                {
                    MethodInfo zero = null;
                    foreach (MethodInfo x in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (x.Name != method) continue;
                        int n = x.GetParameters().Length;
                        if (n == (arg == null ? 0 : 1)) { m = x; break; }
                        if (n == 0) zero = x;
                    }
                    m = m ?? zero;
                }
                if (m == null) continue;
                found = true;
                ParameterInfo[] ps = m.GetParameters();
                object[] args = null;
                if (ps.Length == 1)
                {
                    if (arg == null) { w.WriteLine("error: " + method + " on " + c.GetType().Name + " needs an argument"); continue; }
                    try { args = new[] { Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) }; }
                    catch (Exception e) { w.WriteLine("error: bad argument " + arg + ": " + e.Message); continue; }
                }
                else if (ps.Length > 1) { w.WriteLine("error: " + method + " on " + c.GetType().Name + " takes " + ps.Length + " arguments"); continue; }
                Runtime.Call(c, m, args);
            }
            return found;
        }

        /// <summary>Frames at ~30 a second; commands read from input (on a background thread) run between frames,
        /// their output goes to output. Ends on quit, Application.Quit or end of input.</summary>
        public static void RunConsole(TextReader input, TextWriter output)
        {
            var queue = new ConcurrentQueue<string>();
            bool eof = false;
            var reader = new Thread(() =>
            {
                string l;
                while ((l = input.ReadLine()) != null) queue.Enqueue(l);
                Volatile.Write(ref eof, true);
            }) { IsBackground = true };
            reader.Start();
            Runtime.quit = false;
            TextWriter saved = Runtime.Out;
            Runtime.Out = output;
            try
            {
                var sw = Stopwatch.StartNew();
                while (!Runtime.quit)
                {
                    double t0 = sw.Elapsed.TotalSeconds;
                    Runtime.Step();
                    while (!Runtime.quit && queue.TryDequeue(out string line))
                    {
                        output.Write(Command(line));
                        output.Flush();
                    }
                    if (Volatile.Read(ref eof) && queue.IsEmpty) break;
                    double rest = FrameSeconds - (sw.Elapsed.TotalSeconds - t0);
                    if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
                }
            }
            finally { Runtime.Out = saved; output.Flush(); }
        }

        /// <summary>For tests: destroys everything, forgets scenes, invokes and coroutines; loadedLevelName "".</summary>
        public static void Reset() { Runtime.Reset(); }
    }
}
