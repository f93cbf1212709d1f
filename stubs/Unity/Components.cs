// Stand-in for the Unity engine (not the real engine): components, assets and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        internal override string GetName() { return go?.objName; }
        internal override void SetName(string value) { if (go != null) go.objName = value; }

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.tr; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

        internal virtual void OnAdded() { }  // stand-in hooks, run when added and before Awake
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Runtime.AddInvoke(this, methodName, time); }
        public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine); }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 rotation;

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get { return parentT; } set { Runtime.SetParent(this, value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public Transform Find(string name) { return Runtime.FindChild(this, name); }
        public Transform FindChild(string name) { return Runtime.FindChild(this, name); }
        /// <summary>
        /// Only adds the angles to a stored Euler vector and ignores relativeTo, unlike Unity,
        /// which composes the rotation in world or local space.
        /// </summary>
        public void Rotate(Vector3 eulerAngles, Space relativeTo) { rotation = rotation + eulerAngles; }
        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
        public void Translate(float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        /// <summary>
        /// Ignores volumeScale and the source's volume, unlike Unity, which scales the one-shot's
        /// loudness by both.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { Runtime.Play(clip); }
    }

    public sealed class AudioListener : Behaviour { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider { }

    public class Texture : Object { }

    public sealed class Texture2D : Texture { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal object wait;
        internal double wakeAt;
        internal int lastFrame;
        internal bool done;
        internal Coroutine() { }
    }

    /// <summary>A real HTTP GET, started in the constructor.</summary>
    public sealed class WWW
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task task;
        string err;
        bool ok;

        public WWW(string url)
        {
            Debug.Log("[www] GET " + url);
            task = Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage r = await http.GetAsync(url))
                    {
                        await r.Content.ReadAsByteArrayAsync();
                        if (r.IsSuccessStatusCode) ok = true; else err = ((int)r.StatusCode) + " " + r.ReasonPhrase;
                    }
                }
                catch (Exception e) { err = e.Message; }
                Debug.Log("[www] " + url + " -> " + (ok ? "ok" : err));
            });
        }

        internal bool isDone { get { return task.IsCompleted; } }
        public string error { get { return err; } }
        /// <summary>
        /// Gives a new empty texture on each read and discards the downloaded bytes, unlike Unity,
        /// which decodes the image into the texture.
        /// </summary>
        public Texture2D texture { get { return ok ? new Texture2D { objName = "" } : null; } }
    }
}
