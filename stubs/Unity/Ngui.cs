// Stand-in for NGUI (not the real library): widgets hold plain values, nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public Transform cachedTransform { get { return transform; } }
    public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIWidget : UIRect
{
    public Color color { get; set; } = Color.white;
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public int maxLineCount { get; set; }
    public int fontSize { get; set; } = 20;
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; } = "";
    /// <summary>
    /// NGUI resizes the sprite to its atlas pixel size here. This stub leaves width and height as
    /// they are.
    /// </summary>
    public void MakePixelPerfect() { }
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}

public class UIPanel : UIRect
{
    /// <summary>Bottom-left, top-left, top-right, bottom-right of a screen-sized view around the panel's position.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3 p = transform.localPosition;
            float w = Screen.width / 2f, h = Screen.height / 2f;
            return new[] { new Vector3(p.x - w, p.y - h, p.z), new Vector3(p.x - w, p.y + h, p.z),
                           new Vector3(p.x + w, p.y + h, p.z), new Vector3(p.x + w, p.y - h, p.z) };
        }
    }
    public Vector2 GetViewSize() { return new Vector2(Screen.width, Screen.height); }
}

public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }
    public Color disabledColor = new Color(0.5f, 0.5f, 0.5f);
    internal State state;
}

public class UIButton : UIButtonColor
{
    /// <summary>
    /// NGUI also changes the button's colour to that state's colour, at once when immediate is
    /// true. Here the state is only stored and immediate is ignored.
    /// </summary>
    public void SetState(State state, bool immediate) { this.state = state; }
}

public class UIInput : MonoBehaviour
{
    string text = "";
    /// <summary>Inspector field: when null it is taken from the object's UILabel (or its child's).</summary>
    public UILabel label;
    public bool isSelected { get; set; }

    public string value
    {
        get { return text; }
        set { text = value ?? ""; if (label != null) label.text = text; }
    }

    internal override void OnAdded()
    {
        if (label != null) return;
        label = Runtime.Raw<UILabel>(gameObject);
        if (label == null && gameObject.placeholder) label = Runtime.Supply(gameObject, typeof(UILabel), "Label", false) as UILabel;
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public delegate void OnDragNotification();
    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragFinished;
    public bool restrictWithinPanel = true;
    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UISlider : MonoBehaviour
{
    public float sliderValue { get; set; } = 1f;
}

public class UIGrid : MonoBehaviour
{
    /// <summary>
    /// Setting this in NGUI lays out the children on the grid's next update. Here the value is only
    /// stored.
    /// </summary>
    public bool repositionNow { get; set; }
}

public class SpringPanel : MonoBehaviour
{
    /// <summary>Moves the panel there at once (no animation).</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
        go.transform.localPosition = pos;
        return sp;
    }
}

public class NGUIDebug : MonoBehaviour
{
    public static void Log(params object[] objs) { Debug.Log(string.Join(" ", objs)); }
}

public static class NGUITools
{
    /// <summary>
    /// NGUI plays the clip through a scene AudioSource and returns that source. This stub only logs
    /// the clip and always returns null.
    /// </summary>
    public static AudioSource PlaySound(AudioClip clip) { Runtime.Play(clip); return null; }
}

public static class NGUIMath
{
    /// <summary>Bounds of the active widgets under content (width x height around each position), relative to relativeTo.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        Vector3 mn = default(Vector3), mx = default(Vector3);
        var todo = new Stack<Transform>();
        todo.Push(content);
        while (todo.Count > 0)
        {
            Transform t = todo.Pop();
            if (!t.gameObject.activeSelf) continue;
            foreach (Transform ch in t.children) todo.Push(ch);
            foreach (Component c in t.gameObject.comps)
            {
                if (!(c is UIWidget w)) continue;
                Vector3 p = default(Vector3);
                for (Transform u = t; u != null && u != relativeTo; u = u.parentT) p = p + u.localPosition;
                Vector3 lo = new Vector3(p.x - w.width / 2f, p.y - w.height / 2f, p.z), hi = new Vector3(p.x + w.width / 2f, p.y + w.height / 2f, p.z);
                if (!any) { mn = lo; mx = hi; any = true; continue; }
                mn = new Vector3(System.Math.Min(mn.x, lo.x), System.Math.Min(mn.y, lo.y), System.Math.Min(mn.z, lo.z));
                mx = new Vector3(System.Math.Max(mx.x, hi.x), System.Math.Max(mx.y, hi.y), System.Math.Max(mx.z, hi.z));
            }
        }
        return new Bounds(mn, mx);
    }
}
