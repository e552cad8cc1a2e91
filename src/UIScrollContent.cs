/*
 * Runs a two-page horizontal carousel. Init clones the given content twice: one copy is shown at
 * the center, and the other waits off to the side as a cache. Clicks and finished drags move
 * currentIndex within [0, RightCount] and then call UpdateCurrentObj. That method slides the cache
 * in from one side while the current copy slides out the other, swaps the two references, and asks
 * onInitializeContent to fill the newly shown copy. ActionState blocks further moves until the
 * outgoing tween finishes. Init must run first, and onInitializeContent must be set before any
 * move, because only Init checks it for null.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class UIScrollContent : MonoBehaviour, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Receives the object to fill and the index it now shows.
    /// </summary>
    public delegate void OnInitializeContent(GameObject go, int index);
    public OnInitializeContent onInitializeContent;

    public delegate GameObject OnDargEnd();
    public OnDargEnd onDargEnd;

    /// <summary>
    /// The two references swap on every animated move, so neither object stays in one role.
    /// </summary>
    private GameObject CurrentObj;                                            //当前滚动条对象
    private GameObject CacheObj;                                              //备份滚动条对象

    /// <summary>
    /// Both bounds are inclusive, so Init(4, x) allows indices 0 to 4, which is five pages.
    /// </summary>
    private int minIndex;                                          //滚动范围最小值
    private int maxIndex;                                          //滚动范围最大值
    private int currentIndex;                                       //当前滚动条下标

    /// <summary>
    /// Both widths hold half of a sizeDelta.x. m_width is half of this object's width, and
    /// contentWidth is half of the cloned content's width. Their sum is the offset that puts an
    /// item just outside this rect when both are centered, for example 400 + 300 = 700.
    /// </summary>
    private float m_width;                                             //Content宽度
    private float contentWidth;                                        //预制体宽度
    /// <summary>
    /// 可控制拖拽开关
    /// </summary>
    public bool ActionState = true;
    /// <summary>
    /// When false, UpdateCurrentObj returns before moving, swapping or calling onInitializeContent.
    /// </summary>
    public bool ActiveState = true;

    public void Init(int RightCount, GameObject Content)
    {
        this.minIndex = 0;
        this.maxIndex = RightCount;

        GameObject go = GameObject.Instantiate(Content);
        go.transform.SetParent(this.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        this.CurrentObj = go;

        CacheObj = GameObject.Instantiate(Content);
        CacheObj.transform.SetParent(this.transform);
        // Parks the cache far to the right, so it stays out of view until the first move places it
        // beside the viewport.
        CacheObj.transform.localPosition = new Vector3(10000, 0, 0);
        CacheObj.transform.localScale = Vector3.one;

        this.currentIndex = 0;

        CurrentObj.name = this.currentIndex.ToString();
        CacheObj.name = "Cache";

        if (this.onInitializeContent != null)
        {
            this.onInitializeContent(go, this.currentIndex);
        }
        this.m_width = this.GetComponent<RectTransform>().sizeDelta.x / 2;
        this.contentWidth = go.GetComponent<RectTransform>().sizeDelta.x / 2;
    }

    /// <summary>
    /// Both clones are destroyed, so Init must run again before any move or SetCurrentIndex.
    /// </summary>
    public void Clean()
    {
        GameObject.Destroy(CurrentObj);
        GameObject.Destroy(CacheObj);
        onInitializeContent = null;
    }

    public void OnRightClick()
    {
        if(!ActionState)
        {
            return;
        }
        if (currentIndex >= maxIndex)
        {
            return;
        }
        currentIndex += 1;
        this.UpdateCurrentObj(true);
    }

    public void OnLeftClick()
    {
        if (!ActionState)
        {
            return;
        }
        if (this.currentIndex <= minIndex)
        {
            return;
        }
        currentIndex -= 1;
        this.UpdateCurrentObj(false);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!ActionState)
        {
            return;
        }
        bool direction = false;
        // The drag from where it was pressed picks the direction. A negative x advances to the
        // next index.
        if (eventData.position.x - eventData.pressPosition.x < 0)           //左拖
        {
            if (currentIndex >= maxIndex)
            {
                return;
            }
            currentIndex += 1;
            direction = true;
        }
        else                                 //右拖动
        {                 
            if (this.currentIndex <= minIndex)
            {
                return;
            }
            currentIndex -= 1;
        }
        this.UpdateCurrentObj(direction);
    }

    /// <summary>
    /// state:ture   向右滚动  ；false  向左滚动
    /// </summary>
    /// <param name="state"></param>
    public void UpdateCurrentObj(bool state)
    {
        // With the 400 + 300 example, moving right (true) starts the cache at x = 700 and tweens
        // it to 0, while the current copy tweens to -700. Moving left mirrors these positions.
        float widthValue = 0;
        if (state)
        {
            widthValue = m_width + contentWidth;
        }
        else
        {
            widthValue = -1 * (m_width + contentWidth);
        }
        if (!ActiveState)
        {
            return;
        }
        // Only the current object's tween re-enables input, 0.7 s after it starts.
        ActionState = false;
        CacheObj.transform.localPosition = new Vector3(widthValue, 0, 0);
        CacheObj.GetComponent<RectTransform>().DOLocalMoveX(0, 0.7f);
        Tweener current = CurrentObj.GetComponent<RectTransform>().DOLocalMoveX(-widthValue, 0.7f);
        current.OnComplete(() => { ActionState = true; });
        // After this swap, CurrentObj is the copy sliding in to 0, so the callback fills the copy
        // that is arriving.
        GameObject temp = CurrentObj;
        CurrentObj = CacheObj;
        CacheObj = temp;

        CurrentObj.name = this.currentIndex.ToString();
        CacheObj.name = "Cache";

        this.onInitializeContent(CurrentObj, this.currentIndex);
    }

    /// <summary>
    /// Changes the index without a range check or animation and refills the visible copy in place.
    /// </summary>
    public void SetCurrentIndex(int idx)
    {
        this.currentIndex = idx;
        this.onInitializeContent(CurrentObj, this.currentIndex);
    }

    /// <summary>
    /// The empty handler still matters, because Unity's event system picks the drag target by
    /// IDragHandler. Without it, OnEndDrag would not be delivered to this object.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }
}
