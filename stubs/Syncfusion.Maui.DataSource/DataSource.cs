// Stand-in for Syncfusion.Maui.DataSource's DataSource (not served): takes the list's items,
// filters, sorts and groups them, and gives them back in display order (group, its items, ...).
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Syncfusion.Maui.DataSource.Extensions;

namespace Syncfusion.Maui.DataSource;

public enum LiveUpdateMode
{
    Default,
    AllowDataShaping,
}

public class SortDescriptor
{
    public string? PropertyName { get; set; }

    public ListSortDirection Direction { get; set; }

    /// <summary>Compares two items; when unset, the items' PropertyName values are compared.</summary>
    public IComparer<object>? Comparer { get; set; }
}

public class GroupDescriptor
{
    public string? PropertyName { get; set; }

    /// <summary>Orders the groups; when unset, groups follow their keys.</summary>
    public IComparer<GroupResult>? Comparer { get; set; }
}

public class DataSource
{
    private IEnumerable? source;

    public DataSource()
    {
        SortDescriptors.CollectionChanged += (_, _) => Refresh();
        GroupDescriptors.CollectionChanged += (_, _) => Refresh();
    }

    /// <summary>Raised after the display items were rebuilt.</summary>
    public event EventHandler? Changed;

    public ObservableCollection<SortDescriptor> SortDescriptors { get; } = new();

    public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new();

    public LiveUpdateMode LiveDataUpdateMode { get; set; }

    public Predicate<object>? Filter { get; set; }

    public List<object> DisplayItems { get; } = new();

    public List<GroupResult> Groups { get; } = new();

    public IEnumerable? Source
    {
        get => source;
        set
        {
            if (source is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnSourceCollectionChanged;
            }

            Track(source, false);
            source = value;
            if (source is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnSourceCollectionChanged;
            }

            Track(source, true);
            Refresh();
        }
    }

    public void RefreshFilter() => Refresh();

    public void Refresh()
    {
        DisplayItems.Clear();
        Groups.Clear();
        // A stable sort: items that compare equal keep the source's order.
        var items = (source?.Cast<object>() ?? Enumerable.Empty<object>()).Where(item => Filter?.Invoke(item) ?? true)
            .OrderBy(item => item, Comparer<object>.Create(CompareItems)).ToList();

        // Only the first group descriptor is used, so no nested groups are made. Syncfusion's
        // DataSource groups by each descriptor in turn.
        var group = GroupDescriptors.FirstOrDefault();
        if (group is null)
        {
            DisplayItems.AddRange(items);
        }
        else
        {
            Groups.AddRange(items.GroupBy(item => ValueOf(item, group.PropertyName))
                .Select(g => new GroupResult(g.Key, g.ToList())));
            Groups.Sort(group.Comparer is { } comparer ? comparer.Compare : (x, y) => CompareValues(x.Key, y.Key));
            foreach (var result in Groups)
            {
                DisplayItems.Add(result);
                DisplayItems.AddRange(result.ItemList);
            }
        }

        Changed?.Invoke(this, EventArgs.Empty);
    }

    private int CompareItems(object x, object y)
    {
        foreach (var sort in SortDescriptors)
        {
            var result = sort.Comparer?.Compare(x, y) ?? CompareValues(ValueOf(x, sort.PropertyName), ValueOf(y, sort.PropertyName));
            if (result != 0)
            {
                return sort.Direction == ListSortDirection.Descending ? -result : result;
            }
        }

        return 0;
    }

    private static int CompareValues(object? x, object? y) => Comparer<object>.Default.Compare(x!, y!);

    private static object? ValueOf(object item, string? propertyName) =>
        string.IsNullOrEmpty(propertyName) ? item : item.GetType().GetProperty(propertyName)?.GetValue(item);

    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        Track(e.OldItems, false);
        Track(e.NewItems, true);
        Refresh();
    }

    /// <summary>With AllowDataShaping, a change of a property that sorts or groups re-shapes the list.</summary>
    private void Track(IEnumerable? items, bool add)
    {
        foreach (var item in items?.OfType<INotifyPropertyChanged>() ?? Enumerable.Empty<INotifyPropertyChanged>())
        {
            item.PropertyChanged -= OnItemPropertyChanged;
            if (add)
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }
    }

    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (LiveDataUpdateMode == LiveUpdateMode.AllowDataShaping &&
            (SortDescriptors.Any(s => s.PropertyName == e.PropertyName) || GroupDescriptors.Any(g => g.PropertyName == e.PropertyName)))
        {
            Refresh();
        }
    }
}
