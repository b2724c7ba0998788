/*
 * Reports whether a bound item is not the last in its group within the grouped SfListView given as
 * the parameter, using GroupHelper to find the group and reflection to read its ItemList.
 */
using System.Reflection;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.Syncfusion
{
    public class IsNotLastSfListItemConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            SfListView listView = parameter as SfListView;
            // Null items and lists with no groups return false, the same as the last-item
            // converter rather than its inverse.
            if (value == null || listView.DataSource.Groups.Count == 0)
            {
                return false;
            }

            // Helper to determine the group
            GroupHelper groupHelper = new(listView);
            global::Syncfusion.Maui.DataSource.Extensions.GroupResult? group = groupHelper.GetGroup(value);
            // The ItemList property is found by name at runtime, and First throws when none
            // exists.
            List<object>? itemList = group.GetType().GetRuntimeProperties().First(method => method.Name == "ItemList").GetValue(group) as List<object>;
            // A null item list makes this null != value, which is true.
            return itemList?[^1] != value;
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
