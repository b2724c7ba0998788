/*
 * Code-behind that only builds this page's XAML-defined layout, with no other logic.
 */
namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public partial class LoadRecommendationsAnimationPage
{
	public LoadRecommendationsAnimationPage()
	{
        InitializeComponent();
    }
}
