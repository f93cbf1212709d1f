// Stand-in for the Unity engine (not the real engine): Object with Unity's null rule, Instantiate, Destroy.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal string objName;
        internal bool destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return objName; }
        internal virtual void SetName(string value) { objName = value; }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        // Unity's null rule: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if ((object)a == null) return b.destroyed;
            if ((object)b == null) return a.destroyed;
            return false;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static Object Instantiate(Object original) { return Runtime.Instantiate(original); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Runtime.Instantiate(original); }
        public static void Destroy(Object obj) { Runtime.Destroy(obj); }
        public static void DestroyObject(Object obj) { Runtime.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.go;
            if ((object)go == null) return;
            while (go.tr.parentT != null) go = go.tr.parentT.go;
            // Unity's DontDestroyOnLoad applies only to root objects. This stub instead keeps the
            // whole root above whatever object or component it is given.
            go.keep = true;
        }
    }
}
