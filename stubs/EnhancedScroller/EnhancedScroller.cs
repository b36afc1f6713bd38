// Stand-in for EnhancedScroller (EnhancedUI): the scroller asks its delegate for the cell count, sizes and views, lays the views out in its container and keeps the active ones.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        [HideInInspector] public int cellIndex;
        [HideInInspector] public int dataIndex;
        [HideInInspector] public bool active;

        public virtual void RefreshCellView() { }
    }

    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }

        public ScrollDirectionEnum scrollDirection = ScrollDirectionEnum.Vertical;
        public float spacing;
        public RectOffset padding = new RectOffset();

        readonly List<EnhancedScrollerCellView> activeViews = new List<EnhancedScrollerCellView>();
        readonly List<EnhancedScrollerCellView> recycledViews = new List<EnhancedScrollerCellView>();
        Transform container;

        public IEnhancedScrollerDelegate Delegate { get; set; }

        public ScrollRect ScrollRect => GetComponent<ScrollRect>();

        // Stand-in only: the cell views now shown, in cell order.
        public IList<EnhancedScrollerCellView> ActiveCellViews => activeViews.AsReadOnly();

        // The cells hang under the scroll rect's content, else under the scroller's first child.
        Transform Container
        {
            get
            {
                if (container != null) return container;
                var rect = ScrollRect;
                if (rect != null && rect.content != null) container = rect.content;
                else if (transform.childCount > 0) container = transform.GetChild(0);
                else
                {
                    var go = new GameObject("Container");
                    go.transform.SetParent(transform, false);
                    container = go.transform;
                }
                return container;
            }
        }

        // Every cell gets a view (nothing is culled, since nothing is drawn); the list scrolls back to its start.
        public void ReloadData()
        {
            foreach (var v in activeViews) Recycle(v);
            activeViews.Clear();
            if (Delegate == null) return;
            int count = Delegate.GetNumberOfCells(this);
            float offset = scrollDirection == ScrollDirectionEnum.Vertical ? padding.top : padding.left;
            for (int i = 0; i < count; i++)
            {
                float size = Delegate.GetCellViewSize(this, i);
                var view = Delegate.GetCellView(this, i, i);
                if (view == null) { offset += size + spacing; continue; }
                view.cellIndex = i;
                view.dataIndex = i;
                view.active = true;
                view.transform.SetParent(Container, false);
                view.transform.SetSiblingIndex(i);
                // The view's centre along the scroll axis, from the container's top left.
                view.transform.localPosition = scrollDirection == ScrollDirectionEnum.Vertical
                    ? new Vector3(padding.left, -(offset + size / 2f), 0f)
                    : new Vector3(offset + size / 2f, -padding.top, 0f);
                offset += size + spacing;
                activeViews.Add(view);
            }
            var rect = ScrollRect;
            if (rect != null) rect.normalizedPosition = scrollDirection == ScrollDirectionEnum.Vertical ? new Vector2(0f, 1f) : Vector2.zero;
        }

        public void RefreshActiveCellViews()
        {
            foreach (var v in activeViews) if (v != null) v.RefreshCellView();
        }

        // A recycled view made from the same prefab (by cell identifier), else a new copy of the prefab.
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView view = null;
            for (int i = 0; i < recycledViews.Count; i++)
            {
                if (recycledViews[i] != null && recycledViews[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    view = recycledViews[i];
                    recycledViews.RemoveAt(i);
                    break;
                }
            }
            if (view == null)
            {
                view = Instantiate(cellPrefab.gameObject).GetComponent<EnhancedScrollerCellView>();
                view.cellIdentifier = cellPrefab.cellIdentifier;
            }
            view.transform.SetParent(Container, false);
            view.gameObject.SetActive(true);
            return view;
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            if (view == null) return;
            view.active = false;
            view.gameObject.SetActive(false);
            recycledViews.Add(view);
        }
    }
}

namespace EnhancedUI
{
    // A growable list of the scroller's data.
    public class SmallList<T>
    {
        readonly List<T> items = new List<T>();

        public T this[int i] => items[i];
        public int Count => items.Count;
        public void Add(T item) => items.Add(item);
    }
}
