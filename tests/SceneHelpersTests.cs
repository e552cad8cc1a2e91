// Tests of the scene helpers: TriggerListener's delegates, UIDepth's sorting order and
// ModelEditor's scale and drag.
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SceneHelpersTests
    {
        [Fact]
        public void TriggerListenerGetGivesTheSameListenerTwice()
        {
            EngineLoop.Reset();
            GameObject go = new GameObject("door");

            // Get adds a listener on the first call and returns the existing one after that, so
            // the object carries exactly one.
            TriggerListener first = TriggerListener.Get(go);

            Assert.Same(first, TriggerListener.Get(go));
            Assert.Single(go.GetComponentsInChildren<TriggerListener>());
        }

        [Fact]
        public void TriggerEnterStayExitCallTheirDelegatesAndSetIsTriggerOn()
        {
            EngineLoop.Reset();
            GameObject go = new GameObject("door");
            Collider other = new GameObject("player").AddComponent<Collider>();
            TriggerListener listener = TriggerListener.Get(go);
            List<string> calls = new List<string>();
            // Each delegate is given the listener's own object and then the other collider, so the
            // records read door then player.
            listener.onEnter = (g, c) => calls.Add("enter " + g.name + " " + c.name);
            listener.onStay = (g, c) => calls.Add("stay " + g.name + " " + c.name);
            listener.onExit = (g, c) => calls.Add("exit " + g.name + " " + c.name);
            EngineLoop.RunFrame();

            // isTriggerOn follows the last event in any order: it is on after enter or stay and
            // off after exit.
            listener.OnTriggerEnter(other);
            Assert.True(listener.isTriggerOn);
            listener.OnTriggerExit(other);
            Assert.False(listener.isTriggerOn);
            listener.OnTriggerStay(other);
            Assert.True(listener.isTriggerOn);

            Assert.Equal(new[] { "enter door player", "exit door player", "stay door player" }, calls);
        }

        [Fact]
        public void TriggerWithoutDelegatesOnlySetsIsTriggerOn()
        {
            EngineLoop.Reset();
            TriggerListener listener = TriggerListener.Get(new GameObject("door"));
            Collider other = new GameObject("player").AddComponent<Collider>();

            // Unset delegates are skipped without error, so stay and exit here only switch
            // isTriggerOn.
            listener.OnTriggerStay(other);
            Assert.True(listener.isTriggerOn);
            listener.OnTriggerExit(other);
            Assert.False(listener.isTriggerOn);
        }

        [Fact]
        public void UIDepthGivesAUICanvasOverrideSortingAndTheOrder()
        {
            EngineLoop.Reset();
            GameObject made = new GameObject("panel");
            UIDepth depth = made.AddComponent<UIDepth>();
            // An IsUI depth on an object with no Canvas gets one added, with override sorting and
            // the given order 7.
            depth.IsUI = true;
            depth.order = 7;
            GameObject kept = new GameObject("dialog");
            Canvas own = kept.AddComponent<Canvas>();
            // When the object already has a Canvas and order is left unset, the depth uses that
            // Canvas and its sorting order comes out as 4.
            UIDepth depth2 = kept.AddComponent<UIDepth>();
            depth2.IsUI = true;

            EngineLoop.RunFrame();

            Canvas canvas = made.GetComponent<Canvas>();
            Assert.True(canvas.overrideSorting);
            Assert.Equal(7, canvas.sortingOrder);
            Assert.True(own.overrideSorting);
            Assert.Equal(4, own.sortingOrder);
            // The dialog still has a single Canvas, so the existing one is reused and no second
            // one is added.
            Assert.Single(kept.GetComponentsInChildren<Canvas>());
        }

        [Fact]
        public void UIDepthGivesActiveChildRenderersTheOrderOtherwise()
        {
            EngineLoop.Reset();
            GameObject root = new GameObject("model");
            Renderer near = AddRendererChild(root, "near");
            Renderer deep = AddRendererChild(near.gameObject, "deep");
            Renderer hidden = AddRendererChild(root, "hidden");
            hidden.gameObject.SetActive(false);
            // Without IsUI, the order goes to renderers under the object, nested ones included,
            // but an inactive child keeps 0 and no Canvas is added.
            root.AddComponent<UIDepth>().order = 9;

            EngineLoop.RunFrame();

            Assert.Equal(9, near.sortingOrder);
            Assert.Equal(9, deep.sortingOrder);
            Assert.Equal(0, hidden.sortingOrder);
            Assert.Null(root.GetComponent<Canvas>());
        }

        /// <summary>
        /// Makes a named child under parent and returns the Renderer added to it.
        /// </summary>
        private static Renderer AddRendererChild(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child.AddComponent<Renderer>();
        }

        // A prefab from a bundle, as the game gets its models; its inspector values are set on the
        // asset and Awake runs on the copy.
        private static GameObject Model(string line, float scale, float drag)
        {
            EngineLoop.Reset();
            // The bundle's text lists an object named Model and its components, so the copy has a
            // Rigidbody only when the line names one.
            AssetBundle bundle = AssetBundle.LoadFromMemory(Encoding.UTF8.GetBytes(line));
            GameObject prefab = bundle.LoadAsset<GameObject>("Model");
            ModelEditor editor = prefab.GetComponent<ModelEditor>();
            editor.curScale = scale;
            editor.curDrag = drag;
            return UnityEngine.Object.Instantiate(prefab);
        }

        [Fact]
        public void ModelEditorScalesUniformlyAndSetsTheRigidbodysDrag()
        {
            GameObject model = Model("GameObject Model ModelEditor Rigidbody", 2.5f, 0.75f);

            // curScale is applied to all three axes, so 2.5 gives a localScale of (2.5, 2.5, 2.5),
            // and curDrag becomes the Rigidbody's drag.
            Assert.Equal(new Vector3(2.5f, 2.5f, 2.5f), model.transform.localScale);
            Assert.Equal(0.75f, model.GetComponent<Rigidbody>().drag);
        }

        [Fact]
        public void ModelEditorWithoutARigidbodyOnlyScales()
        {
            GameObject model = Model("GameObject Model ModelEditor", 3f, 0.75f);

            Assert.Equal(new Vector3(3f, 3f, 3f), model.transform.localScale);
            // With no Rigidbody, only the scale is applied and no Rigidbody is added to take the
            // drag.
            Assert.Null(model.GetComponent<Rigidbody>());
        }
    }
}
