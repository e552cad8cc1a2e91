#region Header
/**
 * 名称：UIScrollViewItem
 * 功能：循环滚动列表条目

 * 备注：无
 */
#endregion

using UnityEngine;

/// <summary>
/// Represents one pooled item. Index is its grid cell, and PosIndex is its point's index in the
/// array given to Init. ScrollView must be set before PosIndex, because the setter reads it.
/// </summary>
[DisallowMultipleComponent]
public class UIScrollViewItem : MonoBehaviour
{
    /// <summary>
    /// 下标位置
    /// </summary>
    private int index;
    /// <summary>
    /// 记录Last下标位置
    /// </summary>
    private int lastIndex;
    /// <summary>
    /// 记录自定义顺序下标位置(横向下标遍历顺序，注意:坐标是纵向的，而id是横向的)
    /// </summary>
    private int posIndex; 

    /// <summary>
    /// UIScrollView管理脚本主要用于该条目渲染回调操作
    /// </summary>
    private UIScrollView scrollView;

    private void OnDestroy()
    {
        scrollView = null;
    }

    /// <summary>
    /// 赋值脚本操作脚本
    /// </summary>
    public UIScrollView ScrollView
    {
        set { scrollView = value; }
    }

    /// <summary>
    /// 设置条目的位置
    /// </summary>
    /// <param name="v3"></param>
    public void SetItemPosition(Vector3 v3)
    {
        this.transform.localPosition = v3;
    }

    /// <summary>
    /// 下标位置[外部参考:得到的是滚动顺序的下标位置]
    /// </summary>
    public int PosIndex
    {
        get
        {
            return posIndex;
        }
        set
        {
            // The old value is saved only when releasing, so a PosIndex of 15 set to -1 calls
            // onDisposeItem(go, 15).
            if (value == -1)
            {
                lastIndex = posIndex;
            }
            posIndex = value;
            // Values below 10 are zero-padded, and -1 is then renamed "Dispose".
            this.gameObject.name = PosIndex < 10 ? ("0" + PosIndex) : ("" + PosIndex);
            if (PosIndex == -1)
            {
                this.gameObject.name = "Dispose";
                if (scrollView.onDisposeItem != null)
                {
                    scrollView.onDisposeItem(this.gameObject, lastIndex);
                }
            }
            // Assigning any non-negative value runs onInitializeItem, even when the value is
            // unchanged.
            if (scrollView.onInitializeItem != null && PosIndex >= 0)
            {
                scrollView.onInitializeItem(this.gameObject, PosIndex);
            }
        }
    }

    /// <summary>
    /// 下标位置 [内部参考下标，非外部参考]
    /// </summary>
    public int Index
    {
        get { return index; }
        // The Index setter has no callbacks, which is why callers set it before PosIndex.
        set
        {
            index = value;
        }
    }
}
