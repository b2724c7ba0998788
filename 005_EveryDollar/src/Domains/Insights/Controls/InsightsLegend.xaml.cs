/*
 * Lays legend items out in a vertical grid with one column per item, up to three, and recomputes
 * this whenever ItemsSource is replaced. A null or empty source keeps whatever layout was already
 * set.
 */
using System.Linq;
using Syncfusion.Maui.DataSource.Extensions;
using static Syncfusion.Maui.DataSource.Extensions.FunctionalExtensions;

namespace EveryDollar.Domains.Insights.Controls;

public partial class InsightsLegend
{
    public InsightsLegend()
    {
        InitializeComponent();
        LayoutLegend();
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == ItemsSourceProperty.PropertyName)
        {
            LayoutLegend();
        }
    }

    private void LayoutLegend()
    {
        if (ItemsSource == null) return;

        var count = ItemsSource.ToList<object>().Count();
        if (count == 0) return;

        // Example: five items give a Span of 3 (wrapping to a second row), and two items give a
        // Span of 2.
        ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
        {
            HorizontalItemSpacing = 4,
            VerticalItemSpacing = 4,
            Span = count > 3 ? 3 : count
        };
    }
}
