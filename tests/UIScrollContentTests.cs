// Tests of UIScrollContent: two pages that slide left and right by tween, on a click or at the end
// of a drag, within the range 0 to RightCount.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
    public class UIScrollContentTests
    {
        private UIScrollContent scroll;
        private readonly List<(GameObject go, int index)> shown = new List<(GameObject, int)>();

        // Content 800 wide, pages 600 wide: a page slides in from 400 + 300 = 700 off centre.
        private void Build(int rightCount)
        {
            EngineLoop.Reset();
            GameObject host = new GameObject("scroll");
            host.AddComponent<RectTransform>().sizeDelta = new Vector2(800, 400);
            scroll = host.AddComponent<UIScrollContent>();
            scroll.onInitializeContent = (go, index) => shown.Add((go, index));
            GameObject page = new GameObject("page");
            page.AddComponent<RectTransform>().sizeDelta = new Vector2(600, 400);
            EngineLoop.RunFrame();
            scroll.Init(rightCount, page);
        }

        // A drag of dx from x 300 whose last frame moved lastDx.
        private static PointerEventData Drag(float dx, float lastDx)
        {
            return new PointerEventData { pressPosition = new Vector2(300, 0), position = new Vector2(300 + dx, 0), delta = new Vector2(lastDx, 0) };
        }

        private static PointerEventData Drag(float dx)
        {
            return Drag(dx, dx);
        }

        [Fact]
        public void InitShowsPageZeroInPlace()
        {
            Build(2);

            var (go, index) = Assert.Single(shown);
            Assert.Equal(0, index);
            Assert.Equal("0", go.name);
            Assert.Same(scroll.transform, go.transform.parent);
            Assert.Equal(Vector3.zero, go.transform.localPosition);
            Assert.Equal(new Vector3(10000, 0, 0), scroll.transform.Find("Cache").localPosition);
        }

        [Fact]
        public void RightClickSlidesThePageInAndIgnoresClicksUntilItEnds()
        {
            Build(2);
            GameObject first = shown[0].go;

            scroll.OnRightClick();
            var (incoming, index) = shown[1];
            Assert.Equal(1, index);
            Assert.Equal("1", incoming.name);
            Assert.Equal(700f, incoming.transform.localPosition.x);

            EngineLoop.RunFrames(5);
            float x = incoming.transform.localPosition.x;
            Assert.InRange(x, 1f, 699f);
            scroll.OnRightClick();
            scroll.OnEndDrag(Drag(-5));
            Assert.Equal(2, shown.Count);

            EngineLoop.RunFrames(30);
            Assert.Equal(0f, incoming.transform.localPosition.x);
            Assert.Equal(-700f, first.transform.localPosition.x);
            Assert.Equal("Cache", first.name);
            Assert.True(scroll.ActionState);

            // The old page comes back as page 2, and nothing moves past RightCount.
            scroll.OnRightClick();
            Assert.Equal((first, 2), shown[2]);
            EngineLoop.RunFrames(30);
            scroll.OnRightClick();
            Assert.Equal(3, shown.Count);
        }

        [Fact]
        public void NoMoveBeforePageZero()
        {
            Build(2);

            scroll.OnLeftClick();
            scroll.OnEndDrag(Drag(5));
            EngineLoop.RunFrames(30);

            Assert.Single(shown);
            Assert.Equal(new Vector3(10000, 0, 0), scroll.transform.Find("Cache").localPosition);
        }

        [Fact]
        public void EndDragGoesByTheDirectionOfTheWholeDrag()
        {
            Build(1);

            // Dragged left, then held still before letting go.
            scroll.OnEndDrag(Drag(-30, 0));
            EngineLoop.RunFrames(30);
            Assert.Equal(1, shown[1].index);
            Assert.Equal(0f, shown[1].go.transform.localPosition.x);

            // A drag to the right brings page 0 back in from the left.
            scroll.OnEndDrag(Drag(3));
            Assert.Equal(0, shown[2].index);
            Assert.Equal(-700f, shown[2].go.transform.localPosition.x);
            EngineLoop.RunFrames(30);
            Assert.Equal(0f, shown[2].go.transform.localPosition.x);
            Assert.Equal(700f, shown[1].go.transform.localPosition.x);
        }
    }
}
