using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Views;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace UiStubs.Tests;

/// <summary>The stand-ins for the UI packages do the work the pages rely on (issue 4).</summary>
public class UiStandInTests
{
    private record Row(string GroupName, int SortOrder, string Label);

    private sealed class GroupsByName : IComparer<GroupResult>
    {
        public int Compare(GroupResult? x, GroupResult? y) => string.CompareOrdinal((string?)x?.Key, (string?)y?.Key);
    }

    [Fact]
    public void ListViewShowsBoundItemsGroupedAndSortedAndRaisesTaps()
    {
        var items = new ObservableCollection<Row> { new("Food", 2, "Groceries"), new("Income", 1, "Paycheck"), new("Food", 1, "Restaurants") };
        ItemTappedEventArgs? tapped = null;
        var list = new SfListView
        {
            GroupHeaderTemplate = new DataTemplate(() => new Label()),
            ItemTemplate = new DataTemplate(() => new Label()),
            SelectionMode = SelectionMode.Multiple,
            TapCommand = new Command<ItemTappedEventArgs>(e => tapped = e),
        };
        list.DataSource.GroupDescriptors.Add(new GroupDescriptor { PropertyName = nameof(Row.GroupName), Comparer = new GroupsByName() });
        list.DataSource.SortDescriptors.Add(new SortDescriptor { PropertyName = nameof(Row.SortOrder), Direction = ListSortDirection.Ascending });
        list.ItemsSource = items;
        _ = new ContentPage { Content = list };

        items.Add(new Row("Income", 0, "Bonus"));

        var rows = list.GetVisualContainer().Children.OfType<ListViewItem>().ToList();
        Assert.Equal(new object?[] { "Food", "Restaurants", "Groceries", "Income", "Bonus", "Paycheck" },
            rows.Select(r => r.BindingContext is GroupResult g ? g.Key : ((Row)r.BindingContext).Label));
        Assert.Equal(2, list.DataSource.Groups[1].Count);

        rows[2].OnTap(new Syncfusion.Maui.Core.Internals.TapEventArgs(Point.Zero, 1));
        Assert.Equal("Groceries", ((Row)tapped!.DataItem!).Label);
        Assert.Single(list.SelectedItems);
    }

    [Fact]
    public async Task PopupShownOverAPageReturnsTheResultItIsClosedWith()
    {
        var page = new ContentPage();
        var popup = new Popup { Content = new Label { Text = "Have you tried fast track?" } };
        object? closedWith = null;
        popup.Closed += (_, e) => closedWith = e.Result;

        var shown = page.ShowPopupAsync(popup);
        Assert.Single(page.Navigation.ModalStack);
        popup.Close("seen");

        Assert.Equal("seen", await shown);
        Assert.Equal("seen", closedWith);
        Assert.Empty(page.Navigation.ModalStack);
    }

    [Fact]
    public void ConvertersOfEachKindUsedConvert()
    {
        object? Convert(IValueConverter converter, object? value, object? parameter = null) =>
            converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

        Assert.Equal(false, Convert(new InvertedBoolConverter(), true));
        Assert.Equal(true, Convert(new IsNotNullConverter(), "x"));
        Assert.Equal(false, Convert(new IsStringNotNullOrEmptyConverter(), ""));
        Assert.Equal(true, Convert(new IsListNullOrEmptyConverter(), Array.Empty<int>()));
        Assert.Equal(true, Convert(new IntToBoolConverter(), 3));
        Assert.Equal(true, Convert(new IsEqualConverter(), "Debt", "Debt"));
        Assert.Equal(false, Convert(new EnumToBoolConverter(), DayOfWeek.Monday, DayOfWeek.Sunday));
        var compare = new CompareConverter { ComparingValue = 0m, ComparisonOperator = OperatorType.GreaterOrEqual, TrueObject = "Low", FalseObject = "High" };
        Assert.Equal("High", Convert(compare, -5m));
    }
}
