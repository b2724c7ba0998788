/*
 * Grid-derived view whose constructor builds its layout from the paired XAML markup.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Dashboard;

public partial class ProjectionsHeaderView : Grid
{
    public ProjectionsHeaderView()
    {
        // Creates the XAML-declared child elements; without it the grid stays empty.
        InitializeComponent();
    }
}
