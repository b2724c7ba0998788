// Stand-in for VirtualListView's adapters (not served): the sections and items a list shows, and
// the event that tells the list to show them again.
namespace Microsoft.Maui.Adapters;

public interface IVirtualListViewAdapter
{
    event EventHandler OnDataInvalidated;

    int GetNumberOfSections();

    object? GetSection(int sectionIndex);

    int GetNumberOfItemsInSection(int sectionIndex);

    object GetItem(int sectionIndex, int itemIndex);

    void InvalidateData();
}

public abstract class VirtualListViewAdapterBase<TSection, TItem> : IVirtualListViewAdapter
{
    public event EventHandler? OnDataInvalidated;

    public virtual int GetNumberOfSections() => 1;

    public virtual TSection GetSection(int sectionIndex) => default!;

    public abstract int GetNumberOfItemsInSection(int sectionIndex);

    public abstract TItem GetItem(int sectionIndex, int itemIndex);

    public virtual void InvalidateData() => OnDataInvalidated?.Invoke(this, EventArgs.Empty);

    object? IVirtualListViewAdapter.GetSection(int sectionIndex) => GetSection(sectionIndex);

    object IVirtualListViewAdapter.GetItem(int sectionIndex, int itemIndex) => GetItem(sectionIndex, itemIndex)!;
}
