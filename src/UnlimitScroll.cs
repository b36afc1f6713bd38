/*
 * Generic base for a scrolling list built on EnhancedScroller. The subclass supplies the items
 * through LoadData and the cell prefab through GetCellPrefab, and the scroller asks this object
 * for the cell count, sizes and views. Awake caches the prefab and clears the selection; Start
 * registers the delegate and loads the data. Clicking a cell routes through CellViewSelected,
 * which keeps one selected index and fires Action_OnSelectItem.
 */
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base for a recycled cell: SetData fills it from one item and ChangeSelectDisplay toggles its
/// highlight.
/// </summary>
public abstract class UnlimitCell<TData> : EnhancedScrollerCellView
{
    public virtual void ChangeSelectDisplay(bool select)
    {
    }

    public abstract void SetData(TData data);

    public Action<int> OnSelect;
}

public abstract class UnlimitScroll<TData> : MonoBehaviour, IEnhancedScrollerDelegate
{
    private void Awake()
    {
        this.cellPrefab = this.GetCellPrefab();
        this.IndexSelected = -1;
        // -1 means nothing is selected; it clears any highlight and raises no selection event.
        this.CellViewSelected(-1);

    }

    private void Start()
    {
        this.scroller.Delegate = this;
        // LoadData runs here rather than in Awake, after the delegate is set, so ReloadData can
        // query counts and views from this object.
        Reload();
    }

    public int IndexSelected { get; private set; }

    void Reload()
    {
        this.data = this.LoadData();
        this.scroller.ReloadData();
    }

    /// <summary>
    /// Assumes a horizontal row and uses the size of item 0 for every cell. For example, with left
    /// padding 10, size 150, spacing 5 and index 2, x = 10 + 75 + 155 × 2 = 395, the centre of the
    /// third cell, in parent space before conversion to world space.
    /// </summary>
    public Vector3 CalcWorldPosFromIndex(int index, Transform parent)
    {
        float cellViewSize = this.GetCellViewSize(this.scroller, 0);
        float x = this.scroller.padding.left + (cellViewSize / 2f) + (cellViewSize + this.scroller.spacing) * index;
        float y = 0f;
        Vector3 pos = new Vector3(x, y, 0f);
        pos = parent.TransformPoint(pos);
        return pos;
    }

    public void CellViewSelected(int index)
    {
        // GetComponentsInChildren without its flag only finds active cells, so inactive cells keep
        // their old highlight until GetCellView refreshes them.
        foreach (UnlimitCell<TData> unlimitCell in base.transform.GetComponentsInChildren<UnlimitCell<TData>>())
        {
            unlimitCell.ChangeSelectDisplay(unlimitCell.dataIndex == index);
        }
        this.IndexSelected = index;
        if (index != -1 && this.Action_OnSelectItem != null)
        {
            this.Action_OnSelectItem(index);
        }

    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // LoadData must have returned a non-null list by the time the scroller calls this.
        return this.data.Count;
    }

    public virtual float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 150f;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The scroller may hand back a recycled view, so every field, highlight and listener is
        // reset below.
        UnlimitCell<TData> cell = scroller.GetCellView(this.cellPrefab) as UnlimitCell<TData>;
        cell.name = "cell " + dataIndex;
        cell.OnSelect = CellViewSelected;
        cell.SetData(this.data[dataIndex]);
        cell.ChangeSelectDisplay(dataIndex == this.IndexSelected);
        // Removing old listeners first keeps a reused cell from selecting its previous index as
        // well; the lambda captures this call's dataIndex.
        cell.GetComponent<Button>().onClick.RemoveAllListeners();
        cell.GetComponent<Button>().onClick.AddListener(() => CellViewSelected(dataIndex));
        return cell;
    }

    public EnhancedScroller scroller;

    public Action<int> Action_OnSelectItem;

    public abstract List<TData> LoadData();

    private UnlimitCell<TData> cellPrefab;

    public abstract UnlimitCell<TData> GetCellPrefab();

    public List<TData> data;



}
