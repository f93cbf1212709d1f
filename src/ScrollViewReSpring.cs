/*
 * Lets a scroll view whose content is smaller than its visible area still be dragged and then
 * spring back. CheckIfSpringPanel measures the content along the scroll axis. Only when the
 * content fits inside the view does it turn off panel restriction, record the panel's position and
 * hook the end of a drag to PanelSpring, which springs the panel back there.
 */
using UnityEngine;

public class ScrollViewReSpring : MonoBehaviour
{
    private bool _showSpring = false;
    
    public bool IsSpring
    {
        get { return _showSpring; }
    }
    
    private Bounds _bound;

    void Start()
    {

    }
    
    void SetOnFinish(UIScrollView sv)
    {
        // The handler reads _showSpring when a drag ends. A later check that finds the content too
        // large therefore stops the spring without unsubscribing the handler.
        sv.onDragFinished += delegate
        {
            if (_showSpring)
                PanelSpring(sv);
        };
    }
    
    private Vector2 _originalPos;
    public void SetOriginalPos(UIScrollView sv)
    {
        _originalPos = sv.panel.transform.localPosition;
    }
    /// <summary>
    /// 检测是否满足回弹条件
    /// </summary>
    /// <param name="sv"></param>
    /// <param name="gridParent">容器的transform</param>
    public void CheckIfSpringPanel(UIScrollView sv, Transform gridParent)
    {
        if (sv == null)
            return;

        //计算出可视区域在世界坐标系的大小
        Vector3[] corners = sv.panel.worldCorners;
        Vector3 center = (corners[2] + corners[0]) * 0.5f;
        //计算可视区域的局部坐标
        Transform t = sv.panel.cachedTransform;

        //计算可视区域世界坐标大小
        Vector2 viewSize = sv.panel.GetViewSize();

        //计算容器的世界坐标大小
        _bound = NGUIMath.CalculateRelativeWidgetBounds(gridParent, gridParent);
        // Only the axis the view scrolls along counts. A vertical list 300 high in a 500-high view
        // springs; one 600 high does not.
        float maxSize = sv.movement == UIScrollView.Movement.Vertical ? _bound.max.y - _bound.min.y : (_bound.max.x - _bound.min.x);
        if (sv.movement == UIScrollView.Movement.Vertical) //检查纵向大小
            _showSpring = maxSize < viewSize.y;
        else
            _showSpring = maxSize < viewSize.x;

        if (_showSpring)
        {
            sv.restrictWithinPanel = false;
            SetOriginalPos(sv);
            SetOnFinish(sv);
        }
    }

    private void PanelSpring(UIScrollView sv)
    {
        SpringPanel.Begin(sv.panel.cachedGameObject, _originalPos, 8);
    }



}
