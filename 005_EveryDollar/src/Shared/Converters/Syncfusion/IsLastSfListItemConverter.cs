/*
 * Reports whether a bound item is the last in its group within the grouped SfListView passed as
 * the parameter. GroupHelper locates the item's group, and that group's ItemList property, read by
 * reflection, supplies the items to compare against.
 */
using System.Reflection;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.Syncfusion
{
    public class IsLastSfListItemConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Any parameter other than an SfListView throws ArgumentException.
            SfListView listView = parameter as SfListView ?? throw new ArgumentException("parameter must be a SfListView", nameof(parameter));
            // Null items and ungrouped lists give false without searching.
            if (value == null || listView.DataSource.Groups.Count == 0)
            {
                return false;
            }

            // Helper to determine the group
            GroupHelper groupHelper = new(listView);
            global::Syncfusion.Maui.DataSource.Extensions.GroupResult? group = groupHelper.GetGroup(value);
            // First throws InvalidOperationException if the group type has no property named
            // ItemList.
            List<object>? itemList = group.GetType().GetRuntimeProperties().First(method => method.Name == "ItemList").GetValue(group) as List<object>;
            // Compares by reference with the final element; a null item list gives false.
            return (itemList?[^1] == value);
        }

        /// <summary>
        /// Provides a value for markup extension
        /// </summary>
        /// <param name="serviceProvider">Service provider</param>
        /// <returns>This instance for nested converters</returns>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
