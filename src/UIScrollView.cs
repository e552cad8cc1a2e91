#region Header
/**
 * 名称：UIScrollView
 * 功能：滚动列表管理 [垂直滚动WarpContent的升级版，为了解决超大列表出现内存溢出、滚动卡顿的问题]

 * 备注：无
 */
#endregion

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Places one item at each point given to Init and groups the points into grid cells of cellWidth
/// by cellHeight. During scrolling, only the cells in a block starting at the content's top-left
/// cell keep items, and released items are pooled for reuse.
/// </summary>
[DisallowMultipleComponent]
public class UIScrollView : MonoBehaviour
{
    /// <summary>
    /// The index passed is the point's position in the array given to Init, which the item stores
    /// as PosIndex.
    /// </summary>
    public delegate void OnInitializeItem(GameObject go, int dataIndex);
    public OnInitializeItem onInitializeItem;

    /// <summary>
    /// Receives the PosIndex the item held before it was released.
    /// </summary>
    public delegate void OnDisposeItem(GameObject go, int dataIndex);
    public OnDisposeItem onDisposeItem;

    public ScrollRect scrollRect;               //ScrollRect对象
    public RectTransform content;               //ScrollRect.Content [RectTransform 对象]
    public GameObject goItemPrefab;             //滚动条目预制
    /// <summary>
    /// RemoveAllChild keeps this child and destroys every other child.
    /// </summary>
    public Transform ignoreChild;               //忽略子对象
    public float cellWidth = 256;               //单元格宽度
    public float cellHeight = 144;              //单元格高度
    public int displayRow = 6;                  //展示行数
    public int displayCol = 6;                  //展示列数
    /// <summary>
    /// The grid has maxRow * maxClo cells. A point whose cell falls outside it makes SetItemPoints
    /// throw ArgumentOutOfRangeException.
    /// </summary>
    public int maxRow = 10;                     //最大行
    public int maxClo = 10;                     //最大列

    private Vector2 viewPort;    //可视区域
    /// <summary>
    /// Holds one inner list per displayed cell, and every item in a list shares that cell's index
    /// as Index.
    /// </summary>
    private List<List<UIScrollViewItem>> listItem;  //使用中的列表
    /// <summary>
    /// Released items keep their last position and have Index and PosIndex set to -1 until they are
    /// dequeued.
    /// </summary>
    private Queue<UIScrollViewItem> unUseItem;             //未使用的列表
    private List<List<Vector3>> listPoint;                      //所有点集合
    /// <summary>
    /// Maps each point to its array index. Two equal points make Dictionary.Add throw, which ends
    /// Init.
    /// </summary>
    private Dictionary<Vector3, int> posIndexPairs;  //Position与Index配对对象
    private int curTopLeftIndex = -1;    //当前列表中显示左上角第一个数据的下标(可能值 -1 、0 、cols有了具体数值才显示)

    /// <summary>
    /// 清除游戏对象所有Child（预制条目）
    /// </summary>
    /// <param name="parent"></param>
    public void RemoveAllChild(Transform parent)
    {
        foreach (Transform child in parent)
        {
            if (child != ignoreChild)
            {
                Destroy(child.gameObject);
            }
        }
    }


    /// <summary>
    /// The collections are created here, so calling Init or Clean before Awake would dereference
    /// null.
    /// </summary>
    private void Awake()
    {
        listItem = new List<List<UIScrollViewItem>>();
        unUseItem = new Queue<UIScrollViewItem>();
        listPoint = new List<List<Vector3>>();
        posIndexPairs = new Dictionary<Vector3, int>();
    }

    /// <summary>
    /// Destroys pooled children as well as shown ones, so the pool is emptied along with the lists
    /// and the scroll returns to the origin.
    /// </summary>
    public void Clean()
    {
        content.anchoredPosition = Vector2.zero;
        this.RemoveAllChild(this.content.transform);
        scrollRect.onValueChanged.RemoveAllListeners();
        listItem.Clear();
        unUseItem.Clear();
        listPoint.Clear();
        posIndexPairs.Clear();
    }

    #region 初始显示数据
    /// <summary>
    /// 初始显示数据
    /// </summary>
    public void Init(Vector3[] points)
    {
        if (scrollRect == null || content == null || goItemPrefab == null)
        {
            Debug.LogError("异常:请检测<" + gameObject.name + ">对象上UIScrollView对应ScrollRect、Content、GoItemPrefab 是否存在值...." + scrollRect+" _"+content+"_"+goItemPrefab);
            return;
        }
       
        // Init cleans up first, so calling it again rebuilds from scratch and does not register
        // onValueChanged twice.
        this.Clean();
        this.SetItemPoints(points);
        scrollRect.onValueChanged.AddListener(onValueChanged);     //滚动事件
        int curIndex = GetCurTopLeftIndex();
        SetUpdateRectItem(curIndex);
    }

    private void SetItemPoints(Vector3[] points)
    {
        if (points == null)
        {
            return;
        }
        // Creates one bucket per grid cell, and each point is then dropped into the bucket of its
        // cell.
        for(int i = 0; i < maxClo*maxRow; i++)
        {
            listPoint.Add(new List<Vector3>());
        }
        for (int i = 0, len = points.Length; i < len; i++)
        {
            int index = IdentifyMapIndex(points[i]);
            var list = listPoint[index];
            list.Add(points[i]);
            posIndexPairs.Add(points[i], i);
        }
    }

    //根据位置区分出是第几个格子(横向平铺算法)
    private int IdentifyMapIndex(Vector3 point)
    {
        // Abs makes the sign irrelevant, so content scrolled to a negative x maps like a positive
        // one. With 256 by 144 cells and maxClo 10, the point (600, -300) gives col 2 and row 2,
        // which is cell 22.
        int col = Mathf.FloorToInt(Mathf.Abs(point.x / cellWidth));
        int row = Mathf.FloorToInt(Mathf.Abs(point.y / cellHeight));
        return col + maxClo * row;
    }

    //拖动 OnValueChanged
    public void onValueChanged(Vector2 vt2)
    {
        int curIndex = GetCurTopLeftIndex();
        SetUpdateRectItem(curIndex);
    }

    /// <summary>
    /// Works in two passes. It first releases every displayed cell that is not in the new visible
    /// set, then creates the visible cells that are missing. Cells visible before and after keep
    /// their items untouched.
    /// </summary>
    private void SetUpdateRectItem(int scrollTopLeftIndex)
    {
        if (scrollTopLeftIndex < 0)
        {
            return;
        }
        curTopLeftIndex = scrollTopLeftIndex;
        List<int> curIndex = GetCurDisplayIndex();
        int count = curIndex.Count;
        // Iterates backwards because listItem.Remove shifts the later entries.
        for (int i = listItem.Count - 1; i >= 0; i--)
        {
            List<UIScrollViewItem> items = listItem[i];
            if (items.Count == 0)
            {
                continue;
            }
            // The first item stands for the whole list, since all of its items share one cell
            // index.
            int index = items[0].Index;
            if (!IsExistListByDataIndex(index, curIndex))
            {
                EmptyListScrollItem(items);
                listItem.Remove(items);
            }
        }
        for (int i = 0; i < count; i++)
        {
            if (IsExistDataByDataIndex(curIndex[i]))
            {
                continue;
            }
            CreateItems(curIndex[i]);
        }
    }


    private void EmptyListScrollItem(List<UIScrollViewItem> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            // Index is set first because it has no side effects. The PosIndex setter then fires
            // onDisposeItem with the old value.
            item.Index = -1;
            item.PosIndex = -1;
            unUseItem.Enqueue(item);
        }
    }

    //根据数据下标集合匹配数据表里是否有当前值(查找当前所有的滑动数据下表是下标，然后在数据里查找即可)
    private bool IsExistListByDataIndex(int dataIndex, List<int> listIndex)
    {
        for (int i = listIndex.Count, j = 0; j < i; ++j)
        {
            if (dataIndex == listIndex[j])
            {
                return true;
            }
        }
        return false;
    }

    //获取当前列表中 滚动区域  左顶 位置的数据下标
    private int GetCurTopLeftIndex()
    {
        return IdentifyMapIndex(content.anchoredPosition);
    }

    /// <summary>
    /// Adds curTopLeftIndex + i + maxClo * j. With top-left 22, a 6 by 6 display and maxClo 10,
    /// this gives cells 22 to 27, 32 to 37, and so on up to 77. Indices at or beyond maxClo *
    /// maxRow are dropped.
    /// </summary>
    private List<int> GetCurDisplayIndex()
    {
        List<int> listIndex = new List<int>();
        for (int i = 0; i < displayRow; i++)
        {
            for (int j = 0; j < displayCol; j++)
            {
                if (curTopLeftIndex + maxClo * j + i < maxClo * maxRow)
                {
                    listIndex.Add(curTopLeftIndex + maxClo * j + i);
                }
            }
        }
        return listIndex;
    }

    //PositionXY位置上添加指定的滚动条(取对象池中的对象上下左右当前滚动条选取)
    private void CreateItems(int dataIndex)
    {
        List<UIScrollViewItem> items = new List<UIScrollViewItem>();
        List<Vector3> positions = null;
        try
        {
            positions = listPoint[dataIndex];
            for (int i = positions.Count, j = 0; j < i; j++)
            {
                UIScrollViewItem item;
                if (unUseItem.Count > 0)
                {
                    item = unUseItem.Dequeue();
                    item.SetItemPosition(positions[j]);
                }
                else
                {
                    item = AddChild(goItemPrefab, content, positions[j]).AddComponent<UIScrollViewItem>();
                }
                // The view reference must be set before PosIndex, because the PosIndex setter
                // reads it to run onInitializeItem.
                item.ScrollView = this;
                item.Index = dataIndex;
                item.PosIndex = posIndexPairs[positions[j]];
                items.Add(item);
            }

            listItem.Add(items);
        }
        catch (System.Exception e)
        {
            // A failure is logged together with the cell index, and the list is added only if
            // every point succeeded.
            Debug.LogError(e.ToString());
            Debug.Log(dataIndex);
        }

    }

    //检测当前数据是否被实例化
    private bool IsExistDataByDataIndex(int dataIndex)
    {
        if (listItem == null || listItem.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < listItem.Count; ++i)
        {
            if (listItem[i].Count != 0 && listItem[i][0].Index == dataIndex)
            {
                return true;
            }
        }
        return false;
    }

    //克隆子物体（预制）
    private GameObject AddChild(GameObject goPrefab, Transform parent, Vector3 point)
    {
        if (goPrefab == null || parent == null)
        {
            Debug.LogError("异常。UIScrollView.cs addChild(goPrefab = null  || parent = null)");
            return null;
        }
        GameObject go = GameObject.Instantiate(goPrefab);
        // Parenting with worldPositionStays false makes the given point a position local to
        // content.
        go.layer = parent.gameObject.layer;
        go.transform.SetParent(parent, false);
        go.transform.localPosition = point;
        return go;
    }

    #endregion

    /// <summary>
    /// 注意:在脚本Destory之后，我们依然还保留Instantiate实例化的游戏对象及Child
    /// 只是此时ScrollRect脚本已被销毁，所以把其设置成null.
    /// </summary>
    private void OnDestroy()
    {
        scrollRect = null;
        content = null;
        goItemPrefab = null;
        onInitializeItem = null;
        listItem = null;
    }
}
