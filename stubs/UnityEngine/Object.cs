// Stands in for the Unity engine: Object, GameObject, Component and Transform, the scene's
// objects and their parent/child tree. The scene itself is kept by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        private string objectName = "";

        internal bool destroyed;
        internal bool keptOnLoad;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        /// <summary>
        /// Compares references only, so a destroyed object's Equals(null) is false here. Unity's
        /// Equals treats a destroyed object as equal to null, as its == does.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        /// <summary>
        /// A GameObject (or a component's GameObject) is copied into the scene with its children and
        /// components; any other object is copied field by field.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go)
            {
                // The copy keeps the original's name here, while Unity's Instantiate appends
                // "(Clone)" to the copied root's name.
                return go.CloneIntoScene();
            }
            if (original is Component component)
            {
                GameObject copy = component.gameObject.CloneIntoScene();
                int index = component.gameObject.components.IndexOf(component);
                return copy.components[index];
            }
            return original.CloneShallow();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        /// <summary>
        /// Carried out at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
            {
                EngineLoop.pendingDestroy.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                obj.DestroyNow();
            }
        }

        /// <summary>
        /// There are no scene loads here, so this only marks the object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            target.keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineLoop.scene)
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T found)
                {
                    return found;
                }
                foreach (Component c in go.components)
                {
                    if (c is T match)
                    {
                        return match;
                    }
                }
            }
            return null;
        }

        internal Object CloneShallow()
        {
            Object copy = (Object)MemberwiseClone();
            copy.destroyed = false;
            copy.keptOnLoad = false;
            return copy;
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }
    }

    /// <summary>
    /// An object of the scene, or of a bundle (an asset, outside the scene until copied).
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (!asset)
            {
                EngineLoop.scene.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Internal here, while Unity's activeInHierarchy is public, so scripts cannot read it from
        /// this stub.
        /// </summary>
        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adding a RectTransform swaps the object's Transform for one. A MonoBehaviour added to an
        /// object in the scene gets Awake now and Start before its first frame.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                return SwapToRectTransform();
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            // Awake runs here even when the object is inactive, while Unity waits until the object
            // becomes active. Unity also refuses a second component of a type marked
            // DisallowMultipleComponent, which this stub does not check.
            if (!isAsset && c is MonoBehaviour mb)
            {
                mb.Wake();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// This object's and its active children's components of type T, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            CollectInChildren(found);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found)
        {
            if (!active)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CollectInChildren(found);
            }
        }

        private RectTransform SwapToRectTransform()
        {
            Transform old = transform;
            if (old is RectTransform rect)
            {
                return rect;
            }
            RectTransform swapped = new RectTransform();
            swapped.gameObject = this;
            swapped.localPosition = old.localPosition;
            swapped.localScale = old.localScale;
            swapped.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                List<Transform> siblings = old.parentTransform.children;
                siblings[siblings.IndexOf(old)] = swapped;
            }
            foreach (Transform child in old.children)
            {
                child.parentTransform = swapped;
                swapped.children.Add(child);
            }
            old.children.Clear();
            old.destroyed = true;
            components[0] = swapped;
            return swapped;
        }

        /// <summary>
        /// Copies this object and its children into the scene, then wakes the copies' scripts.
        /// </summary>
        internal GameObject CloneIntoScene()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            GameObject copy = CloneTree(scripts);
            // Every copied script is woken here, including scripts on inactive objects. Unity
            // calls Awake only on scripts of copies that are active in the hierarchy.
            foreach (MonoBehaviour mb in scripts)
            {
                mb.Wake();
            }
            return copy;
        }

        private GameObject CloneTree(List<MonoBehaviour> scripts)
        {
            GameObject copy = new GameObject(name, false);
            copy.layer = layer;
            copy.active = active;
            copy.components.Clear();
            foreach (Component c in components)
            {
                Component cc = (Component)c.CloneShallow();
                cc.gameObject = copy;
                copy.components.Add(cc);
                if (cc is MonoBehaviour mb)
                {
                    mb.started = false;
                    scripts.Add(mb);
                }
            }
            Transform t = copy.transform;
            t.parentTransform = null;
            t.children = new List<Transform>();
            foreach (Transform child in transform.children)
            {
                GameObject childCopy = child.gameObject.CloneTree(scripts);
                childCopy.transform.parentTransform = t;
                t.children.Add(childCopy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Destroys the children first, then calls OnDestroy on this object's scripts (an asset's
        /// scripts get no callbacks) and drops it from its parent and the scene.
        /// </summary>
        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components.ToArray())
            {
                if (!isAsset && !c.destroyed && c is MonoBehaviour mb)
                {
                    mb.RunMessage("OnDestroy");
                }
                c.destroyed = true;
            }
            Transform t = transform;
            if (t.parentTransform != null)
            {
                t.parentTransform.children.Remove(t);
                t.parentTransform = null;
            }
            EngineLoop.scene.Remove(this);
            destroyed = true;
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            // A Transform is removed here like any other component, while Unity refuses to destroy
            // a Transform and logs an error instead.
            if (this is MonoBehaviour mb && !gameObject.isAsset)
            {
                mb.RunMessage("OnDestroy");
            }
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    /// <summary>
    /// Position, scale and place in the tree; enumerating it gives its children.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>
        /// The parent's position plus localPosition.
        /// </summary>
        public Vector3 position
        {
            // Neither the parent's scale nor any rotation enters here. In Unity, a parent's
            // rotation and scale also transform localPosition into world space.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        /// <summary>
        /// With worldPositionStays the object keeps its position; otherwise its localPosition.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// The child at a path of child names, "a/b"; null when there is none.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// A UI Transform; anchoredPosition is the x and y of localPosition.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition
        {
            // Always the x and y of localPosition here. Unity's anchoredPosition is the pivot's
            // offset from the anchors, which matches localPosition only when the anchors sit at
            // the parent's pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
