#region Header
/**
 * 名称：UIRectItem
 * 功能：循环滚动列表条目[垂直滚动]
 
 * 备注：无
 */
#endregion

using UnityEngine;

/// <summary>
/// Carries a data index for one item and reports changes to the UIRectContent set through
/// WarpContent. WarpContent must be assigned before Index is set, because the setter dereferences
/// it.
/// </summary>
[DisallowMultipleComponent]
public class UIRectItem : MonoBehaviour
{
    /// <summary>
    /// 下标位置
    /// </summary>
    private int index;
    /// <summary>
    /// 记录上次下标位置
    /// </summary>
    private int lastIndex;

    /// <summary>
    /// WarpContent管理脚本主要用于该条目渲染回调操作
    /// </summary>
    private UIRectContent warpContent;

    private void OnDestroy()
    {
        warpContent = null;
    }

    /// <summary>
    /// 赋值脚本操作脚本
    /// </summary>
    public UIRectContent WarpContent
    {
        set { warpContent = value; }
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
    /// 下标位置[内部参考]
    /// </summary>
    public int Index
    {
        get { return index; }
        set
        {
            // lastIndex is stored only on the way to -1, so the dispose callback gets the index
            // the item held before. For example, index 7 set to -1 calls onDisposeItem(go, 7).
            if (value == -1)
            {
                lastIndex = index;
            }
            index = value;
            // Indices below 10 get a leading zero: 3 becomes "03" and 12 stays "12". A value of -1
            // briefly gives "0-1", which the next branch replaces with "Dispose".
            this.gameObject.name = index < 10 ? ("0" + index) : ("" + index);
            if (index == -1)
            {
                // A released item is moved to the position that UIRectContent gives for index -1.
                this.transform.localPosition = warpContent.GetLocalPositionByIndex(-1);
                this.gameObject.name = "Dispose";
                if (warpContent.onDisposeItem != null)
                {
                    warpContent.onDisposeItem(this.gameObject, lastIndex);
                }
            }
            // The initialize callback runs only for non-negative indices, so releasing an item
            // does not trigger it.
            if (warpContent.onInitializeItem != null && index >= 0)
            {
                warpContent.onInitializeItem(this.gameObject, index);
            }
        }

    }
}
