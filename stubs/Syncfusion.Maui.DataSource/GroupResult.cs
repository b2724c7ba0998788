// Stand-in for Syncfusion.Maui.DataSource's GroupResult and FunctionalExtensions (not served):
// one group of a DataSource, with its key and its items in display order.
using System.Collections;

namespace Syncfusion.Maui.DataSource.Extensions;

public class GroupResult
{
    public GroupResult()
        : this(null, new List<object>())
    {
    }

    public GroupResult(object? key, List<object> items)
    {
        Key = key;
        ItemList = items;
    }

    public object? Key { get; }

    public List<object> ItemList { get; }

    /// <summary>The items, as an array of their common type when they share one.</summary>
    public IEnumerable Items
    {
        get
        {
            var type = ItemList.FirstOrDefault()?.GetType();
            if (type is null || type.IsValueType || ItemList.Any(item => item?.GetType() != type))
            {
                return ItemList;
            }

            var typed = Array.CreateInstance(type, ItemList.Count);
            ((ICollection)ItemList).CopyTo(typed, 0);
            return typed;
        }
    }

    public int Count => ItemList.Count;
}

public static class FunctionalExtensions
{
    public static List<T> ToList<T>(this IEnumerable source) => source.Cast<T>().ToList();
}
