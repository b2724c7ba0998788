/*
 * Extends ObservableCollection with range operations that change the underlying Items list
 * directly and then raise one batched set of notifications. It also disposes items implementing
 * IDisposable when they leave through single removal, clearing or Reset. Single-item changes still
 * go through the base class, with the RemoveItem and ClearItems overrides adding the disposal
 * step.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System;

namespace EveryDollar.Common;
public class BatchObservableCollection<T> : ObservableCollection<T>, IReadOnlyObservableCollection<T>
{

    /// <summary>
    /// Cached event arguments reused on every batch; "Item[]" is the name ObservableCollection
    /// itself uses for indexer changes.
    /// </summary>
    protected static readonly PropertyChangedEventArgs CountPropertyChanged = new(nameof(Count));
    protected static readonly PropertyChangedEventArgs IndexerPropertyChanged = new("Item[]");

    protected static readonly NotifyCollectionChangedEventArgs ResetCollection = new(NotifyCollectionChangedAction.Reset);

    public BatchObservableCollection() : base()
    {
    }

    public BatchObservableCollection(IEnumerable<T> collection) : base(collection)
    {
    }

    public BatchObservableCollection(List<T> list) : base(list)
    {
    }

    public virtual void AddRange(IEnumerable<T> range)
    {
        if (range is null) { return; }

        // Items.Add bypasses InsertItem, so no per-item events fire; the buffer lets one Add event
        // carry every new item, and an empty range raises nothing.
        var addedItems = new List<T>();
        foreach (T item in range)
        {
            Items.Add(item);
            addedItems.Add(item);
        }
        if (addedItems.Count is 0) { return; }

        OnPropertyChanged(CountPropertyChanged);
        OnPropertyChanged(IndexerPropertyChanged);
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, addedItems));
    }

    public virtual void RemoveRange(IEnumerable<T> range)
    {
        if (range is null) { return; }

        var removedItems = new List<T>();
        foreach (T item in range)
        {
            // Writes directly to Items, bypassing the RemoveItem override, so neither its per-item
            // event nor its disposal runs for these items.
            Items.Remove(item);
            removedItems.Add(item);
        }
        if (removedItems.Count is 0) { return; }

        OnPropertyChanged(CountPropertyChanged);
        OnPropertyChanged(IndexerPropertyChanged);
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItems));
    }

    public virtual void Reset(IEnumerable<T> range)
    {
        // Existing items are disposed here because Items.Clear below bypasses the ClearItems
        // override; a null range leaves the collection empty.
        foreach (var item in Items)
        {
            if (item is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        Items.Clear();
        if (range is null) { return; }

        foreach (T item in range)
        {
            Items.Add(item);

        }

        OnPropertyChanged(CountPropertyChanged);
        OnPropertyChanged(IndexerPropertyChanged);
        // One Reset event replaces per-item notifications and tells listeners to re-read the whole
        // list.
        OnCollectionChanged(ResetCollection);
    }

    protected override void RemoveItem(int index)
    {
        if (index >= 0 && index < Items.Count)
        {
            var item = Items[index];
            // Disposal happens before base.RemoveItem raises its event, so handlers receive an
            // already disposed item; an out-of-range index skips disposal and is left to the base
            // call.
            if (item is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var item in Items)
        {
            if (item is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        base.ClearItems();
    }
}
