#pragma warning disable

namespace EveryDollar.Domains.Budget.Templates.SelectBudgetItems;

/// <summary>
/// Grid template for displaying a select-able budget item cell.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SelectableBudgetItemGrid : Grid
{
    /// <summary>
    /// Construct a new <see cref="SelectableBudgetItemGrid" />
    /// </summary>
    public SelectableBudgetItemGrid()
    {
        // Must run first; the x:Name field is null until the XAML loads.
        InitializeComponent();

        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // Android only: overrides the XAML RowSpacing of 0, adding 4 between the 48-high
            // content row and the 2-high progress row.
            SelectableBudgetItemGridView.RowSpacing = 4;
        }
    }
}
