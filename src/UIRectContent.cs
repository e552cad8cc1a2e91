#region Header
/**
 * 名称：UIRectContent
 * 功能：循环滚动列表管理 [只为可视行与缓存行创建条目(UIRectItem)，滚动时把移出的条目挪到移入的数据上]

 * 备注：点击移动(OnLeftClick/OnRightClick)按行沿X轴缓动Content，用于横向列表
 */
#endregion

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// dataCount entries are laid out in lines of maxPerLine cells. Only the displayLine lines in view
/// plus cacheLine more get UIRectItem objects; on scroll the items whose entries left go back to
/// unUseItem and are refilled with the entries that came in.
/// </summary>
[DisallowMultipleComponent]
public class UIRectContent : MonoBehaviour
{
    /// <summary>
    /// Vertical: lines run down (up with isVerticalUp), cells of a line run across.
    /// Horizontal: lines run across, cells of a line run down.
    /// </summary>
    public enum Arrangement
    {
        /// <summary>
        /// Every place below compares against Vertical only, so any value other than Vertical is
        /// laid out the Horizontal way.
        /// </summary>
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// DelegateFactory.Init registers this delegate type and the three below, so Lua functions can
    /// be set on these fields.
    /// </summary>
    public delegate void OnInitializeItem(GameObject go, int dataIndex);
    public OnInitializeItem onInitializeItem;

    public delegate void OnDisposeItem(GameObject go, int dataIndex);
    public OnDisposeItem onDisposeItem;

    public delegate void OnBoolDelegate(bool state);
    public delegate void OnViodDelegate();
    public OnBoolDelegate onMoveToMinPos;       //点击移动结束：是否在最左端
    public OnBoolDelegate onMoveToMaxPos;       //点击移动结束：是否在最右端
    public OnViodDelegate onMoveEnd;            //点击移动结束

    public ScrollRect scrollRect;               //ScrollRect对象
    public RectTransform content;               //ScrollRect.Content [RectTransform 对象]
    public GameObject goItemPrefab;             //滚动条目预制
    public Arrangement arrangement = Arrangement.Vertical;  //排列方向
    public bool isVerticalUp = false;           //垂直方向向上排列
    public bool isUpdate = false;               //每帧按Content位置刷新条目(Content不经ScrollRect移动时用)
    public int maxPerLine = 1;                  //每行单元格数
    public int displayLine = 5;                 //可视行数
    public int cacheLine = 1;                   //缓存行数
    public float cellWidth = 100;               //单元格宽度
    public float cellHeight = 100;              //单元格高度
    public float cellWidthSpace = 0;            //单元格横向间距
    public float cellHeightSpace = 0;           //单元格纵向间距
    public float lineOffset = 0;                //点击移动起点：第一行就位时Content的X
    public float lineInterval = 0;              //点击移动一次的距离(InitMoveData计算)
    public float lineIntervalFactor = 1;        //一行宽度(单元格宽+间距)乘以此值得到lineInterval

    private int dataCount;                                              //数据总数
    private List<UIRectItem> itemList = new List<UIRectItem>();         //使用中的条目
    private Queue<UIRectItem> unUseItem = new Queue<UIRectItem>();      //未使用的条目
    private int moveIndex;                                              //点击移动当前步数
    private int maxMoveIndex;                                           //点击移动最大步数
    private bool isMoving;                                              //点击移动中

    /// <summary>
    /// 清除游戏对象所有Child（预制条目）
    /// </summary>
    public void RemoveAllChild(Transform parent)
    {
        // Unity's Destroy takes effect at the end of the frame, so the children stay in place
        // while this loop enumerates them.
        foreach (Transform child in parent)
        {
            Destroy(child.gameObject);
        }
    }

    public void Clean()
    {
        // The two lists are emptied because their items are among the children just destroyed.
        // RemoveAllListeners drops the listener a previous Init added from code, so Init never
        // hooks onValueChanged twice.
        content.anchoredPosition = Vector2.zero;
        this.RemoveAllChild(this.content.transform);
        scrollRect.onValueChanged.RemoveAllListeners();
        itemList.Clear();
        unUseItem.Clear();
        dataCount = 0;
    }

    /// <summary>
    /// 初始显示数据：回到顶端，为前面的可视行与缓存行创建条目
    /// </summary>
    public void Init(int dataCount)
    {
        // Returning here leaves the earlier state, dataCount included, untouched.
        if (scrollRect == null || content == null || goItemPrefab == null)
        {
            Debug.LogError("异常:请检测<" + gameObject.name + ">对象上UIRectContent对应ScrollRect、Content、GoItemPrefab 是否存在值...." + scrollRect + " _" + content + "_" + goItemPrefab);
            return;
        }
        this.Clean();
        this.dataCount = dataCount;
        // The content is sized before the first refresh so the scroll bounds already match the new
        // count.
        this.SetContentSize();
        scrollRect.onValueChanged.AddListener(onValueChanged);     //滚动事件
        // Passing dataCount as refillIndex refills nothing, since Clean emptied itemList. All
        // items come from CreateItem in the last loop of SetUpdateRectItem.
        SetUpdateRectItem(dataCount);
    }

    private void Update()
    {
        // With an unchanged position, this per-frame pass recycles and refills nothing; only the
        // existence check runs for each index in range.
        if (isUpdate && content != null)
        {
            SetUpdateRectItem(dataCount);
        }
    }

    //拖动 OnValueChanged：只读Content位置，不用归一化位置
    public void onValueChanged(Vector2 normalizedPos)
    {
        SetUpdateRectItem(dataCount);
    }

    /// <summary>
    /// 跳转到指定数据所在行(超出范围取首尾，末尾几行时停在最后一屏)
    /// </summary>
    public void TargetJump(int index)
    {
        if (dataCount <= 0)
        {
            return;
        }
        index = Mathf.Clamp(index, 0, dataCount - 1);
        int line = index / maxPerLine;
        int maxLine = GetLineCount() - displayLine;
        if (line > maxLine)
        {
            line = maxLine < 0 ? 0 : maxLine;
        }
        Vector2 pos = content.anchoredPosition;
        if (arrangement == Arrangement.Vertical)
        {
            // Vertical content scrolls by positive y (negative with isVerticalUp) and horizontal
            // content by negative x. GetCurLineIndex reads the position back the same way.
            pos.y = line * (cellHeight + cellHeightSpace) * (isVerticalUp ? -1 : 1);
        }
        else
        {
            pos.x = -line * (cellWidth + cellWidthSpace);
        }
        content.anchoredPosition = pos;
        SetUpdateRectItem(dataCount);
    }

    /// <summary>
    /// 条目放回各自数据的位置
    /// </summary>
    public void UpdateItemPosition()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetItemPosition(GetLocalPositionByIndex(itemList[i].Index));
        }
    }

    /// <summary>
    /// 在index处插入一条数据，index及之后可见的条目重新填充
    /// </summary>
    public void AddItem(int index)
    {
        // index may equal dataCount, which appends after the last entry.
        if (index < 0 || index > dataCount)
        {
            return;
        }
        dataCount += 1;
        SetContentSize();
        // Only items showing index or later are refilled, because the entries before the insertion
        // keep their data index.
        SetUpdateRectItem(index);
    }

    /// <summary>
    /// 删除index处的数据，index及之后可见的条目重新填充
    /// </summary>
    public void DelItem(int index)
    {
        if (index < 0 || index >= dataCount)
        {
            return;
        }
        // Once the count drops, an item still showing the old last entry has Index equal to the
        // new dataCount, so SetUpdateRectItem recycles it.
        dataCount -= 1;
        SetContentSize();
        SetUpdateRectItem(index);
    }

    /// <summary>
    /// 重新填充当前所有条目
    /// </summary>
    public void UpdateCurrentItem()
    {
        // 0 is below every index, so every item in use gets its Index set again.
        SetUpdateRectItem(0);
    }

    /// <summary>
    /// 数据下标对应的条目位置；-1 为回收条目的停放处(可视区域外)
    /// </summary>
    public Vector3 GetLocalPositionByIndex(int index)
    {
        if (index < 0)
        {
            // Recycled items are parked here, far outside the visible area.
            return new Vector3(-10000, 10000, 0);
        }
        int line = index / maxPerLine;
        int cell = index % maxPerLine;
        float x;
        float y;
        if (arrangement == Arrangement.Vertical)
        {
            x = cell * (cellWidth + cellWidthSpace);
            y = line * (cellHeight + cellHeightSpace);
        }
        else
        {
            x = line * (cellWidth + cellWidthSpace);
            y = cell * (cellHeight + cellHeightSpace);
        }
        // Lines and cells advance as negative local y unless isVerticalUp, in both arrangements.
        return new Vector3(x, isVerticalUp ? y : -y, 0);
    }

    /// <summary>
    /// 点击移动初始化：Content回到起点(lineOffset)，报告两端状态
    /// </summary>
    public void InitMove()
    {
        InitMoveData();
        moveIndex = 0;
        Vector3 pos = content.localPosition;
        // This sets localPosition x, the same axis the move tween drives, not anchoredPosition.
        pos.x = lineOffset;
        content.localPosition = pos;
        SetUpdateRectItem(dataCount);
        ReportMovePos();
    }

    /// <summary>
    /// 点击移动数据：每次移动距离与最大步数(可视行之外的行数)
    /// </summary>
    public void InitMoveData()
    {
        // cellWidth 100, spacing 10 and factor 1 give 110 per click. 7 lines with 5 display lines
        // give 2 steps, and a list that fits gives 0 steps, so both ends then report true.
        lineInterval = (cellWidth + cellWidthSpace) * lineIntervalFactor;
        maxMoveIndex = GetLineCount() - displayLine;
        if (maxMoveIndex < 0)
        {
            maxMoveIndex = 0;
        }
    }

    public void OnLeftClick()
    {
        // isMoving drops clicks while a tween runs, so moveIndex cannot run ahead of the content.
        if (isMoving || moveIndex <= 0)
        {
            return;
        }
        moveIndex -= 1;
        MoveToIndex();
    }

    public void OnRightClick()
    {
        if (isMoving || moveIndex >= maxMoveIndex)
        {
            return;
        }
        moveIndex += 1;
        MoveToIndex();
    }

    private void MoveToIndex()
    {
        // Clicks are ignored until the tween completes.
        isMoving = true;
        // Target x is lineOffset minus one interval per step; offset 0, interval 110 and step 2
        // give -220. Items are refreshed only once the move completes, not while it runs.
        content.DOLocalMoveX(lineOffset - moveIndex * lineInterval, 0.3f).OnComplete(() =>
        {
            isMoving = false;
            SetUpdateRectItem(dataCount);
            ReportMovePos();
            if (onMoveEnd != null)
            {
                onMoveEnd();
            }
        });
    }

    private void ReportMovePos()
    {
        if (onMoveToMinPos != null)
        {
            onMoveToMinPos(moveIndex <= 0);
        }
        if (onMoveToMaxPos != null)
        {
            onMoveToMaxPos(moveIndex >= maxMoveIndex);
        }
    }

    /// <summary>
    /// 按Content位置刷新：移出范围的条目回收(onDisposeItem)，移入范围的数据取条目填充；
    /// 仍在范围内且下标不小于refillIndex的条目重新填充
    /// </summary>
    private void SetUpdateRectItem(int refillIndex)
    {
        int start = GetCurLineIndex() * maxPerLine;
        int end = start + (displayLine + cacheLine) * maxPerLine;
        if (end > dataCount)
        {
            end = dataCount;
        }
        // Walks backwards because RemoveAt shrinks itemList during the loop.
        for (int i = itemList.Count - 1; i >= 0; i--)
        {
            // An item is recycled when its Index falls outside [start, end).
            UIRectItem item = itemList[i];
            if (item.Index < start || item.Index >= end)
            {
                // Setting Index to -1 parks the item and fires onDisposeItem with its old index.
                item.Index = -1;
                itemList.RemoveAt(i);
                unUseItem.Enqueue(item);
            }
        }
        // Items still in range keep their place. Those at refillIndex or later get their own Index
        // assigned again, which is how this class asks an item to refill after an insert or delete
        // shifts the data under it.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].Index >= refillIndex)
            {
                itemList[i].Index = itemList[i].Index;
            }
        }
        // Items freed by the first loop are dequeued here before any new clone is made.
        for (int i = start; i < end; i++)
        {
            if (!IsExistItem(i))
            {
                CreateItem(i);
            }
        }
    }

    //当前Content位置下的首行(限制在最后一组可视行加缓存行之前)
    private int GetCurLineIndex()
    {
        Vector2 pos = content.anchoredPosition;
        int line;
        if (arrangement == Arrangement.Vertical)
        {
            line = Mathf.FloorToInt((isVerticalUp ? -pos.y : pos.y) / (cellHeight + cellHeightSpace));
        }
        else
        {
            line = Mathf.FloorToInt(-pos.x / (cellWidth + cellWidthSpace));
        }
        int maxLine = GetLineCount() - (displayLine + cacheLine);
        if (line > maxLine)
        {
            line = maxLine;
        }
        return line < 0 ? 0 : line;
    }

    private int GetLineCount()
    {
        // Ceiling division: 10 entries at 3 per line give 4 lines, and 0 entries give 0 lines.
        return (dataCount + maxPerLine - 1) / maxPerLine;
    }

    //Content大小容纳全部行
    private void SetContentSize()
    {
        int lines = GetLineCount();
        if (arrangement == Arrangement.Vertical)
        {
            // Vertical example: 3 per line and 7 lines at 110 per cell give a 330 by 770 content.
            content.sizeDelta = new Vector2(maxPerLine * (cellWidth + cellWidthSpace), lines * (cellHeight + cellHeightSpace));
        }
        else
        {
            content.sizeDelta = new Vector2(lines * (cellWidth + cellWidthSpace), maxPerLine * (cellHeight + cellHeightSpace));
        }
    }

    //检测当前数据是否已有条目
    private bool IsExistItem(int dataIndex)
    {
        // This is a linear scan, so the refill loop costs items in use times indices in range.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].Index == dataIndex)
            {
                return true;
            }
        }
        return false;
    }

    //取未使用的条目或克隆预制，放到数据位置并填充
    private void CreateItem(int dataIndex)
    {
        UIRectItem item;
        if (unUseItem.Count > 0)
        {
            item = unUseItem.Dequeue();
        }
        else
        {
            GameObject go = GameObject.Instantiate(goItemPrefab);
            // Passing false to SetParent keeps the prefab's local values, and copying the layer
            // makes the clone render with the content.
            go.layer = content.gameObject.layer;
            go.transform.SetParent(content, false);
            item = go.AddComponent<UIRectItem>();
            // Assigned before Index, whose setter calls back through WarpContent.
            item.WarpContent = this;
        }
        // The item is placed at its data position before its Index is assigned.
        item.SetItemPosition(GetLocalPositionByIndex(dataIndex));
        item.Index = dataIndex;
        itemList.Add(item);
    }
}
