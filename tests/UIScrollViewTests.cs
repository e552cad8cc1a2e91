// Tests of UIScrollView and UIScrollViewItem: the grid of points, where only the cells of the
// display window get items, and scrolling that disposes and reuses them.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test calls Build first, then Init, and then checks what the two callbacks recorded and
    /// what is left under the content.
    /// </summary>
    public class UIScrollViewTests
    {
        // 100 by 100 cells, a 4 by 4 grid, a 2 by 2 window: from cell 0 it shows cells 0, 1, 4, 5.
        private static readonly Vector3[] Points =
        {
            new Vector3(10, -10, 0),    // cell 0
            new Vector3(150, -10, 0),   // cell 1
            new Vector3(250, -10, 0),   // cell 2
            new Vector3(10, -150, 0),   // cell 4
            new Vector3(350, -350, 0),  // cell 15
            new Vector3(350, -150, 0),  // cell 7
        };

        private UIScrollView view;
        private RectTransform content;
        /// <summary>
        /// Each list records every callback call as (item, point index); xUnit makes a new instance
        /// of the class for each test, so both start empty every time.
        /// </summary>
        private readonly List<(GameObject go, int index)> inits = new List<(GameObject, int)>();
        private readonly List<(GameObject go, int index)> disposes = new List<(GameObject, int)>();

        private void Build()
        {
            EngineLoop.Reset();
            GameObject host = new GameObject("view");
            view = host.AddComponent<UIScrollView>();
            view.scrollRect = host.AddComponent<ScrollRect>();
            content = new GameObject("content").AddComponent<RectTransform>();
            content.SetParent(host.transform, false);
            view.scrollRect.content = content;
            view.content = content;
            view.goItemPrefab = new GameObject("item");
            view.cellWidth = 100;
            view.cellHeight = 100;
            view.displayRow = 2;
            view.displayCol = 2;
            view.maxRow = 4;
            view.maxClo = 4;
            view.onInitializeItem = (go, index) => inits.Add((go, index));
            view.onDisposeItem = (go, index) => disposes.Add((go, index));
            EngineLoop.RunFrame();
        }

        private List<int> InitIndices()
        {
            // This keeps the call order, which the tests assert.
            return inits.ConvertAll(i => i.index);
        }

        [Fact]
        public void InitFillsOnlyTheCellsOfTheWindowInPointOrder()
        {
            Build();
            view.Init(Points);
            EngineLoop.RunFrame();

            // The window from cell 0 holds cells 0, 1, 4 and 5, and points 0, 1 and 3 fall in it.
            // The expected order goes down column 0 first (cell 0, then cell 4, which is index 3)
            // and then to cell 1.
            Assert.Equal(new List<int> { 0, 3, 1 }, InitIndices());
            Assert.Equal(3, content.childCount);
            foreach (var (go, index) in inits)
            {
                Assert.Same(content, go.transform.parent);
                Assert.Equal(Points[index], go.transform.localPosition);
                // Names are the point index padded to two digits: index 3 gives "03".
                Assert.Equal(index < 10 ? "0" + index : "" + index, go.name);
            }
            Assert.Empty(disposes);
        }

        [Fact]
        public void ScrollDisposesTheCellsThatLeaveAndReusesTheirItems()
        {
            Build();
            view.Init(Points);
            List<GameObject> made = inits.ConvertAll(i => i.go);
            inits.Clear();

            // Two cells to the right: the window shows cells 2, 3, 6, 7.
            content.anchoredPosition = new Vector2(-250, 0);
            // The listener is invoked by hand with the new position, so the view works out its
            // window from it.
            view.scrollRect.onValueChanged.Invoke(content.anchoredPosition);
            EngineLoop.RunFrame();

            disposes.Sort((a, b) => a.index.CompareTo(b.index));
            // The list is sorted because only the set of disposed indices is checked. All three
            // old items leave, since none of cells 0, 1 and 4 is in the new window.
            Assert.Equal(new[] { 0, 1, 3 }, disposes.ConvertAll(d => d.index));
            // Point 2 (cell 2) and point 5 (cell 7) enter; cells 3 and 6 have no point.
            Assert.Equal(new List<int> { 2, 5 }, InitIndices());
            Assert.Equal(3, content.childCount);
            foreach (var (go, index) in inits)
            {
                Assert.Contains(go, made);
                Assert.Equal(Points[index], go.transform.localPosition);
            }
            // Three items existed and two were reused, so exactly one stays renamed "Dispose" and
            // the child count remains 3.
            Assert.Single(made, go => go.name == "Dispose");

            // A scroll within the same window builds nothing again.
            inits.Clear();
            // At (-260, -10) the window still starts at column 2, row 0, so nothing is built even
            // without running a frame.
            content.anchoredPosition = new Vector2(-260, -10);
            view.scrollRect.onValueChanged.Invoke(content.anchoredPosition);
            Assert.Empty(inits);
        }

        [Fact]
        public void InitAgainClearsTheOldItemsButTheIgnoredChild()
        {
            Build();
            Transform kept = new GameObject("kept").transform;
            kept.SetParent(content, false);
            view.ignoreChild = kept;
            view.Init(Points);
            List<GameObject> first = inits.ConvertAll(i => i.go);
            // The position is moved without invoking the listener, so only the second Init's reset
            // shows in the result.
            content.anchoredPosition = new Vector2(-250, 0);
            inits.Clear();

            view.Init(new[] { new Vector3(150, -150, 0) });
            EngineLoop.RunFrame();

            // The content is back at the top left; only the new point's cell (5) is filled.
            Assert.Equal(Vector2.zero, content.anchoredPosition);
            // Cell 5 is in the window from the top left, so the single point, index 0, gets an
            // item.
            Assert.Equal(new List<int> { 0 }, InitIndices());
            // Unity's overloaded == makes destroyed objects compare equal to null.
            Assert.All(first, go => Assert.True(go == null));
            // Two children remain: the kept one, which Init leaves in place, and the new item.
            Assert.Equal(2, content.childCount);
            Assert.Same(kept, content.Find("kept"));
        }

        [Fact]
        public void InitWithoutAPrefabLogsAndBuildsNothing()
        {
            Build();
            view.goItemPrefab = null;
            StringWriter log = new StringWriter();
            TextWriter stderr = System.Console.Error;
            // Console.Error is redirected to capture the message, and finally restores it even if
            // Init throws.
            System.Console.SetError(log);
            try
            {
                view.Init(Points);
            }
            finally
            {
                System.Console.SetError(stderr);
            }

            Assert.Contains("GoItemPrefab", log.ToString());
            Assert.Empty(inits);
            Assert.Equal(0, content.childCount);
        }
    }
}
