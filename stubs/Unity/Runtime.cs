// Stand-in for the Unity engine (not the real engine): the scene, placeholders, life cycle and frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Runtime
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Stopwatch clock = Stopwatch.StartNew();

        internal static string loadedLevelName = "";
        internal static string pendingLevel;
        internal static bool quit, building;
        internal static float deltaTime;
        internal static double time, lastFrameAt;
        internal static int frame;
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
        internal static TextWriter Out = Console.Out;

        // ---- hierarchy ----

        internal static void SetParent(Transform t, Transform parent)
        {
            if ((object)parent == null && t.parentT == null) return;
            for (Transform p = parent; p != null; p = p.parentT) if (p == t) return;
            GameObject go = t.go;
            if (t.parentT != null) t.parentT.children.Remove(t); else roots.Remove(go);
            t.parentT = parent;
            if ((object)parent != null) parent.children.Add(t);
            else { go.asset = false; roots.Add(go); }
            Wake(go);
        }

        internal static GameObject MakeChild(GameObject parent, string name)
        {
            var g = new GameObject(name, true, true);
            g.tr.parentT = parent.tr;
            parent.tr.children.Add(g.tr);
            return g;
        }

        internal static Transform FindChild(Transform t, string path)
        {
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform ch in t.children) if (ch.go.objName == part) { next = ch; break; }
                if (next == null && t.go.placeholder) next = MakeChild(t.go, part).tr;
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        // ---- components and placeholders ----

        internal static bool CanAdd(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t != typeof(Transform)
                && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Collider);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (!CanAdd(type)) throw new ArgumentException("cannot add component " + type.Name);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.comps.Add(c);
            c.OnAdded();
            if (go.placeholder) Fill(c);
            if (!building && go.activeInHierarchy) AwakeOne(c);
            return c;
        }

        internal static T Raw<T>(GameObject g) where T : Component
        {
            if (g.Get(typeof(T)) is T c) return c;
            foreach (Transform ch in g.tr.children) if ((c = Raw<T>(ch.go)) != null) return c;
            return null;
        }

        // Fills the null public inspector fields (of Unity object types) of a script added to a placeholder.
        static void Fill(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.DeclaringType.Assembly == typeof(Object).Assembly || f.IsInitOnly) continue;
                if (!typeof(Object).IsAssignableFrom(f.FieldType) || (Object)f.GetValue(c) != null) continue;
                Object v = Supply(c.go, f.FieldType, f.Name, true);
                if ((object)v != null) f.SetValue(c, v);
            }
        }

        // What a placeholder supplies for a field: a component on itself or an ancestor (when ancestors),
        // else its child named after the field (made when missing); a blank asset for clips and textures.
        internal static Object Supply(GameObject go, Type t, string name, bool ancestors)
        {
            if (t == typeof(AudioClip)) return new AudioClip { objName = name };
            if (typeof(Texture).IsAssignableFrom(t)) return new Texture2D { objName = name };
            bool isComp = typeof(Component).IsAssignableFrom(t);
            if (t != typeof(GameObject) && !isComp) return null;
            if (ancestors && isComp && t != typeof(Transform))
                for (Transform p = go.tr; p != null; p = p.parentT)
                {
                    Component hit = p.go.Get(t);
                    if (hit != null) return hit;
                }
            Transform child = null;
            foreach (Transform ch in go.tr.children) if (ch.go.objName == name) { child = ch; break; }
            GameObject g = child != null ? child.go : MakeChild(go, name);
            if (t == typeof(GameObject)) return g;
            return g.Get(t) ?? (CanAdd(t) ? AddComponent(g, t) : null);
        }

        internal static Object LoadAsset(string path, Type t)
        {
            string kind = t == typeof(AudioClip) ? "clip" : typeof(Texture).IsAssignableFrom(t) ? "texture" : "object";
            string key = kind + ":" + path;
            if (assets.TryGetValue(key, out Object a) && a != null) return a;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            // Unity gives null when no asset exists at a path. Here every path yields a blank
            // clip, texture or GameObject named after its last segment, made once per kind and
            // path and then reused.
            a = kind == "clip" ? new AudioClip { objName = name } : kind == "texture" ? new Texture2D { objName = name } : (Object)new GameObject(name, true, true);
            assets[key] = a;
            return a;
        }

        internal static void Play(AudioClip clip) { Debug.Log("[audio] play " + ((object)clip == null ? "(none)" : clip.name)); }

        // ---- instantiate and destroy ----

        internal static Object Instantiate(Object original)
        {
            if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if ((object)src == null)
            {
                Object o = original.ShallowCopy();
                o.destroyed = false;
                return o;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, map);
            foreach (Object copy in map.Values) if (copy is Component c && !(c is Transform)) Remap(c, map);
            root.objName = src.objName + "(Clone)";
            root.asset = false;
            roots.Add(root);
            Wake(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.objName, src.placeholder, true) { active = src.active };
            map[src] = g;
            map[src.tr] = g.tr;
            g.tr.localPosition = src.tr.localPosition;
            g.tr.localScale = src.tr.localScale;
            g.tr.rotation = src.tr.rotation;
            foreach (Component c in src.comps)
            {
                if (c is Transform) continue;
                // Unity clones through serialization: it copies serialized fields and gives other
                // fields their initial values. This shallow copy carries every field. Any list or
                // array that Remap does not replace is shared between the original and the copy.
                var k = (Component)c.ShallowCopy();
                k.go = g;
                k.awoken = k.started = k.destroyed = false;
                g.comps.Add(k);
                map[c] = k;
            }
            foreach (Transform ch in src.tr.children)
            {
                GameObject kid = CopyTree(ch.go, map);
                kid.tr.parentT = g.tr;
                g.tr.children.Add(kid.tr);
            }
            return g;
        }

        // Points every field of the copy that refers into the copied tree (also inside arrays and lists) at the copy.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    Type ft = f.FieldType;
                    object v = f.GetValue(c);
                    if (v == null) continue;
                    if (typeof(Object).IsAssignableFrom(ft))
                    {
                        if (map.TryGetValue((Object)v, out Object m)) f.SetValue(c, m);
                    }
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                    {
                        var arr = (Array)((Array)v).Clone();
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) arr.SetValue(m, i);
                        f.SetValue(c, arr);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(ft.GetGenericArguments()[0]))
                    {
                        var list = (IList)Activator.CreateInstance(ft);
                        foreach (object e in (IList)v) list.Add(e is Object o && map.TryGetValue(o, out Object m) ? m : e);
                        f.SetValue(c, list);
                    }
                }
        }

        internal static void Destroy(Object obj)
        {
            if ((object)obj != null && !obj.destroyed) toDestroy.Add(obj);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                if (g.tr.parentT != null) g.tr.parentT.children.Remove(g.tr); else roots.Remove(g);
                Kill(g);
            }
            else if (o is Transform) Debug.Log("Can't destroy Transform component of '" + o.name + "'.");
            else if (o is Component c) { c.destroyed = true; c.go?.comps.Remove(c); }
            else o.destroyed = true;
        }

        /// <summary>
        /// Only marks objects as destroyed. Unity would also call OnDisable and OnDestroy on the
        /// scripts, but nothing here calls them, neither for whole objects nor, in DestroyNow, for
        /// single components.
        /// </summary>
        static void Kill(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.comps) c.destroyed = true;
            foreach (Transform ch in g.tr.children) Kill(ch.go);
        }

        // ---- life cycle ----

        internal static void Wake(GameObject go)
        {
            if (!building && go.activeInHierarchy) WakeTree(go);
        }

        static void WakeTree(GameObject g)
        {
            if (!g.active || g.destroyed) return;
            foreach (Component c in g.comps.ToArray()) AwakeOne(c);
            foreach (Transform ch in g.tr.children.ToArray()) WakeTree(ch.go);
        }

        static void AwakeOne(Component c)
        {
            if (c.awoken || c.destroyed || !(c is MonoBehaviour)) return;
            c.awoken = true;
            c.OnAdded();
            // Unity calls OnEnable right after Awake. No OnEnable is called here, and Step
            // likewise has no LateUpdate or FixedUpdate pass.
            Call(c, Message(c.GetType(), "Awake"), null);
        }

        internal static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return messages[(type, name)] = m;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            if (m == null) return null;
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { LogException(e); return null; }
        }

        internal static void LogException(Exception e) { Console.Error.WriteLine(e.ToString()); }

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay) { invokes.Add((mb, method, time + delay)); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, lastFrame = frame };
            if (routine == null) { co.done = true; return co; }
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.lastFrame = frame;
            co.wait = null;
            while (!co.owner.destroyed)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { LogException(e); break; }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) break;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                if (y is WaitForSeconds w) co.wakeAt = time + w.seconds;
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            if (co.wait is WaitForSeconds) return time >= co.wakeAt;
            if (co.wait is WWW www) return www.isDone;
            if (co.wait is Coroutine other) return other.done;
            // Every other yielded value resumes on a later frame. Unity's WaitForEndOfFrame, by
            // contrast, resumes later in the same frame.
            return frame > co.lastFrame;
        }

        static void Collect(GameObject g, List<MonoBehaviour> into)
        {
            if (!g.active || g.destroyed) return;
            foreach (Component c in g.comps) if (c is MonoBehaviour mb) into.Add(mb);
            foreach (Transform ch in g.tr.children) Collect(ch.go, into);
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.go.activeInHierarchy; }

        internal static void Step()
        {
            double now = clock.Elapsed.TotalSeconds;
            deltaTime = frame == 0 ? 1f / 30 : (float)(now - lastFrameAt);
            lastFrameAt = now;
            time += deltaTime;
            frame++;
            keysDown = keysNext;
            keysNext = new HashSet<KeyCode>();

            var all = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToArray()) Collect(root, all);
            foreach (MonoBehaviour mb in all)
                if (!mb.started && Live(mb))
                {
                    mb.started = true;
                    if (Call(mb, Message(mb.GetType(), "Start"), null) is IEnumerator e) StartCoroutine(mb, e);
                }
            foreach (MonoBehaviour mb in all)
                if (mb.started && Live(mb)) Call(mb, Message(mb.GetType(), "Update"), null);

            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > time && !inv.owner.destroyed) continue;
                invokes.Remove(inv);
                if (!inv.owner.destroyed) Call(inv.owner, Message(inv.owner.GetType(), inv.method), null);
            }

            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && !co.owner.destroyed && Ready(co)) Advance(co);
            coroutines.RemoveAll(co => co.done || co.owner.destroyed);

            EndOfFrame();
        }

        static void EndOfFrame()
        {
            while (toDestroy.Count > 0)
            {
                Object[] list = toDestroy.ToArray();
                toDestroy.Clear();
                foreach (Object o in list) DestroyNow(o);
            }
            if (pendingLevel == null) return;
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject root in roots.ToArray())
                if (!root.keep) { roots.Remove(root); Kill(root); }
            loadedLevelName = level;
            // By this point the roots that were not kept are gone and loadedLevelName has changed,
            // even when no builder is registered. Unity leaves the current scene in place when a
            // level cannot be loaded.
            if (scenes.TryGetValue(level, out Action build))
            {
                building = true;
                try { build(); }
                catch (Exception e) { LogException(e); }
                finally { building = false; }
            }
            else Debug.Log("Level '" + level + "' couldn't be loaded: no scene builder registered.");
            foreach (GameObject root in roots.ToArray()) Wake(root);
        }

        internal static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) Kill(root);
            roots.Clear();
            scenes.Clear();
            assets.Clear();
            toDestroy.Clear();
            invokes.Clear();
            coroutines.Clear();
            loadedLevelName = "";
            pendingLevel = null;
            quit = building = false;
            time = 0;
            frame = 0;
            keysDown.Clear();
            keysNext.Clear();
        }
    }
}
