// Tests of UIRectContent, the recycling list, with its UIRectItem entries.

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UIRectContentTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so these records of filled and disposed indexes
    /// start empty every time.
    /// </summary>
    private readonly List<int> fills = new List<int>();
    private readonly List<int> disposes = new List<int>();

    /// <summary>
    /// A vertical list of 2 cells a line, 3 lines in view plus 1 cached, cells 100 by 50 with 10
    /// between lines.
    /// </summary>
    private UIRectContent MakeList()
    {
        EngineLoop.Reset();
        GameObject go = new GameObject("List");
        UIRectContent list = go.AddComponent<UIRectContent>();
        list.scrollRect = go.AddComponent<ScrollRect>();
        list.content = new GameObject("Content").AddComponent<RectTransform>();
        list.goItemPrefab = new GameObject("Item");
        list.maxPerLine = 2;
        list.displayLine = 3;
        list.cacheLine = 1;
        list.cellWidth = 100;
        list.cellHeight = 50;
        list.cellHeightSpace = 10;
        list.onInitializeItem = (item, index) => fills.Add(index);
        list.onDisposeItem = (item, index) => disposes.Add(index);
        return list;
    }

    private static void AssertAt(UIRectContent list, int index, float x, float y)
    {
        // Items are named by their index, padded to two digits below 10, so entry 5 is found as
        // 05.
        Transform item = list.content.Find(index < 10 ? "0" + index : "" + index);
        Assert.NotNull(item);
        Assert.Equal(x, item.localPosition.x);
        Assert.Equal(y, item.localPosition.y);
    }

    private List<int> Shown(UIRectContent list)
    {
        List<int> shown = new List<int>();
        foreach (Transform child in list.content)
        {
            // Children named Dispose are left out, so the result lists only items that hold an
            // entry, sorted by index.
            if (child.name != "Dispose")
            {
                shown.Add(int.Parse(child.name));
            }
        }
        shown.Sort();
        return shown;
    }

    [Fact]
    public void Init_WithMoreEntriesThanFit_FillsOnlyLinesInViewPlusCacheInOrder()
    {
        UIRectContent list = MakeList();
        // Twenty entries at 2 a line make 10 lines, but only the 3 lines in view plus 1 cached get
        // items: 4 × 2 = 8 items, filled 0 to 7 in order.
        list.Init(20);

        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, fills);
        Assert.Equal(8, list.content.childCount);
        AssertAt(list, 5, 100, -120);
        Assert.Equal(600f, list.content.sizeDelta.y);
    }

    [Fact]
    public void ScrollDown_MovesItemsThatLeftOntoNewEntries_DisposingWithOldIndex()
    {
        UIRectContent list = MakeList();
        list.Init(20);
        fills.Clear();

        list.content.anchoredPosition = new Vector2(0, 130);
        list.scrollRect.onValueChanged.Invoke(new Vector2(0, 0.5f));

        disposes.Sort();
        fills.Sort();
        Assert.Equal(new[] { 0, 1, 2, 3 }, disposes);
        Assert.Equal(new[] { 8, 9, 10, 11 }, fills);
        Assert.Equal(8, list.content.childCount);
        AssertAt(list, 11, 100, -300);
    }

    [Fact]
    public void TargetJump_ToLastEntry_ShowsTheLastLines()
    {
        UIRectContent list = MakeList();
        list.Init(19);

        list.TargetJump(18);

        // 10 lines, 3 in view: the view stops at line 7, the items cover lines 6 to 9.
        Assert.Equal(420f, list.content.anchoredPosition.y);
        Assert.Equal(new[] { 12, 13, 14, 15, 16, 17, 18 }, Shown(list));
        AssertAt(list, 18, 0, -540);
    }

    [Fact]
    public void AddItemAndDelItem_InTheMiddle_RefillTheEntriesAfterThem()
    {
        UIRectContent list = MakeList();
        list.Init(7);
        fills.Clear();

        list.AddItem(3);
        fills.Sort();
        // After inserting at 3 there are 8 entries, which fit exactly in the 8 items, and entries
        // 3 onward are refilled.
        Assert.Equal(new[] { 3, 4, 5, 6, 7 }, fills);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, Shown(list));

        fills.Clear();
        list.DelItem(2);
        fills.Sort();
        Assert.Equal(new[] { 2, 3, 4, 5, 6 }, fills);
        // Deleting 2 refills entries 2 to 6 and disposes the item that held the last entry, 7.
        Assert.Equal(new[] { 7 }, disposes);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, Shown(list));
    }

    [Fact]
    public void UpdateCurrentItem_RefiresTheFillOfEveryItem()
    {
        UIRectContent list = MakeList();
        list.Init(5);
        fills.Clear();

        list.UpdateCurrentItem();

        fills.Sort();
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, fills);
        Assert.Empty(disposes);
    }

    [Fact]
    public void ClickMove_ToTheEnd_ReportsEndsAndMoveEnd_IgnoringClicksDuringAMove()
    {
        UIRectContent list = MakeList();
        list.arrangement = UIRectContent.Arrangement.Horizontal;
        list.maxPerLine = 1;
        list.displayLine = 2;
        list.cellWidth = 100;
        List<string> reports = new List<string>();
        list.onMoveToMinPos = atMin => reports.Add("min " + atMin);
        list.onMoveToMaxPos = atMax => reports.Add("max " + atMax);
        list.onMoveEnd = () => reports.Add("end");
        list.Init(4);

        list.InitMove();
        Assert.Equal(new[] { "min True", "max False" }, reports);

        reports.Clear();
        list.OnRightClick();
        list.OnRightClick();
        // The second right click and the left click arrive while the first move runs and are
        // ignored, so the list moves one step of 100.
        list.OnLeftClick();
        EngineLoop.RunFrames(15);
        Assert.Equal(-100f, list.content.localPosition.x);
        Assert.Equal(new[] { "min False", "max False", "end" }, reports);

        reports.Clear();
        list.OnRightClick();
        EngineLoop.RunFrames(15);
        list.OnRightClick();
        EngineLoop.RunFrames(15);
        // Four entries with 2 in view allow two steps, so -200 is the end and is reported as max
        // True; the items then hold entries 1 to 3, with entry 3 at x = 3 × 100 = 300.
        Assert.Equal(-200f, list.content.localPosition.x);
        Assert.Equal(new[] { "min False", "max True", "end" }, reports);
        Assert.Equal(new[] { 1, 2, 3 }, Shown(list));
        AssertAt(list, 3, 300, 0);
    }
}
