// Stand-in for the Unity engine (not the real engine): GameObject, its components and placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal readonly Transform tr;
        internal bool active = true;
        internal bool placeholder; // supplies components, children and inspector fields on demand
        internal bool asset;       // a root that is not in the scene (Resources.Load, copies under construction)
        internal bool keep;        // DontDestroyOnLoad

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool placeholder, bool asset)
        {
            objName = name;
            this.placeholder = placeholder;
            this.asset = asset;
            tr = new Transform();
            tr.go = this;
            comps.Add(tr);
            if (!asset) Runtime.roots.Add(this);
        }

        /// <summary>A new active scene root that is a placeholder (stands for a scene object or prefab that is not here).</summary>
        public static GameObject CreatePlaceholder(string name) { return new GameObject(name, true, false); }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get
            {
                for (GameObject g = this; ; g = g.tr.parentT.go)
                {
                    if (!g.active || g.destroyed) return false;
                    if (g.tr.parentT == null) return !g.asset;
                }
            }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value) Runtime.Wake(this);
        }

        internal Component Get(Type t)
        {
            foreach (Component c in comps) if (t.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            Component c = Get(typeof(T));
            if (c == null && placeholder && Runtime.CanAdd(typeof(T))) c = Runtime.AddComponent(this, typeof(T));
            return c is T t ? t : default(T);
        }

        public T GetComponentInChildren<T>()
        {
            Component c = InChildren(this, typeof(T));
            if (c == null && placeholder && Runtime.CanAdd(typeof(T))) c = Get(typeof(T)) ?? Runtime.AddComponent(this, typeof(T));
            return c is T t ? t : default(T);
        }

        static Component InChildren(GameObject g, Type t)
        {
            if (!g.active) return null;
            Component c = g.Get(t);
            if (c != null) return c;
            foreach (Transform ch in g.tr.children)
                if ((c = InChildren(ch.go, t)) != null) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)Runtime.AddComponent(this, typeof(T)); }

        /// <summary>Active objects only: by name at any depth, or by path "A/B/C" from a root ("B#2" the second B).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject root in Runtime.roots.ToArray())
            {
                GameObject hit = parts.Length == 1 ? ByName(root, parts[0]) : ByPath(root, parts);
                if (hit != null) return hit;
            }
            return null;
        }

        static GameObject ByName(GameObject g, string name)
        {
            if (!g.active || g.destroyed) return null;
            if (g.objName == name) return g;
            foreach (Transform ch in g.tr.children)
            {
                GameObject hit = ByName(ch.go, name);
                if (hit != null) return hit;
            }
            return null;
        }

        static GameObject ByPath(GameObject root, string[] parts)
        {
            if (!root.active || root.destroyed || root.objName != parts[0]) return null;
            GameObject g = root;
            for (int i = 1; i < parts.Length && g != null; i++)
            {
                // "name#N": the Nth active child of that name (the console names same-named siblings so)
                string name = parts[i];
                int hash = name.LastIndexOf('#'), nth;
                if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) name = name.Substring(0, hash); else nth = 1;
                GameObject next = null;
                foreach (Transform ch in g.tr.children)
                    if (ch.go.active && !ch.go.destroyed && ch.go.objName == name && --nth == 0) { next = ch.go; break; }
                g = next;
            }
            return g;
        }

        /// <summary>The object's name in a path: "name#N" for the Nth active sibling of that name (N from 2).</summary>
        internal string PathName()
        {
            int n = 1;
            if (tr.parentT != null)
                foreach (Transform ch in tr.parentT.children)
                {
                    if (ch.go == this) break;
                    if (ch.go.active && !ch.go.destroyed && ch.go.objName == objName) n++;
                }
            return n > 1 ? objName + "#" + n : objName;
        }
    }
}
