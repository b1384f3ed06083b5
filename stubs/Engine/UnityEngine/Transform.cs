// Stand-in for UnityEngine.Transform and RectTransform: parent/children, local and world positions, RectTransform layout values.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps no rotation at all, unlike Unity's Transform, so world positions and scales here come
    /// from local position and scale alone.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        Vector3 scale = Vector3.one;

        public virtual Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        /// <summary>
        /// Multiplies scales straight down the parent chain, for example a parent scale of (2,2,2)
        /// and a local scale of (1,3,1) give (2,6,2); Unity's lossyScale also folds in each level's
        /// rotation.
        /// </summary>
        public Vector3 lossyScale { get { return parentT == null ? scale : Vector3.Scale(parentT.lossyScale, scale); } }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        /// <summary>
        /// Applies only scale and then offset at each level up to the root, unlike Unity, which
        /// also rotates the point by each transform's rotation.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 q = Vector3.Scale(p, scale) + localPosition;
            return parentT == null ? q : parentT.TransformPoint(q);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = (parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition;
            return new Vector3(Div(q.x, scale.x), Div(q.y, scale.y), Div(q.z, scale.z));
        }

        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.parentT) if (t == p) return true;
            return false;
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.go.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }
        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p != null && p.IsChildOf(this))
            {
                Debug.LogError("SetParent would make " + name + " a child of itself");
                return;
            }
            bool was = go.activeInHierarchy;
            Vector3 wp = position, ws = lossyScale;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                scale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
                position = wp;
            }
            if (!go.isAsset && !go.destroyed && was != go.activeInHierarchy) PlayerLoop.ActivationChanged(go, !was);
        }

        internal void TakeOver(Transform old)
        {
            parentT = old.parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(old)] = this;
            children = old.children;
            foreach (Transform c in children) c.parentT = this;
            scale = old.scale;
            localPosition = old.localPos;
            old.destroyed = true;
        }
    }

    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        Vector2 aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), piv = new Vector2(0.5f, 0.5f);
        Vector2 size = new Vector2(100, 100), anchored;

        public Vector2 anchorMin { get { return aMin; } set { aMin = value; } }
        public Vector2 anchorMax { get { return aMax; } set { aMax = value; } }
        public Vector2 pivot { get { return piv; } set { piv = value; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 anchoredPosition { get { return anchored; } set { anchored = value; } }

        // A root screen-space Canvas covers the screen, as Unity drives it.
        bool IsScreenCanvas
        {
            get
            {
                if (parentT != null || go == null || go.isAsset) return false;
                Canvas c = go.GetComponent<Canvas>();
                return c != null && c.renderMode != RenderMode.WorldSpace;
            }
        }

        Rect ParentRect { get { return parentT is RectTransform p ? p.rect : new Rect(0, 0, 0, 0); } }

        public Rect rect
        {
            get
            {
                Vector2 s = IsScreenCanvas ? new Vector2(Screen.width, Screen.height) : size + Vector2.Scale(aMax - aMin, ParentRect.size);
                return new Rect(-piv.x * s.x, -piv.y * s.y, s.x, s.y);
            }
        }

        Vector2 AnchorReference()
        {
            Rect p = ParentRect;
            Vector2 a = aMin + Vector2.Scale(aMax - aMin, piv);
            return p.position + Vector2.Scale(a, p.size);
        }

        public override Vector3 localPosition
        {
            get
            {
                if (IsScreenCanvas) return new Vector3(Screen.width / 2f, Screen.height / 2f, localPos.z);
                Vector2 p = AnchorReference() + anchored;
                return new Vector3(p.x, p.y, localPos.z);
            }
            set
            {
                anchored = (Vector2)value - AnchorReference();
                localPos.z = value.z;
            }
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0));
        }
    }
}
