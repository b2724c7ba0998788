/*
 * Code-behind for a collection view whose layout comes from XAML.
 */
namespace EveryDollar.Domains.SmartMoney.Controls.Dashboard;

public partial class DashboardCarousel : CollectionView
{
    public DashboardCarousel()
    {
        InitializeComponent();
    }
}
