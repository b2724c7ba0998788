/*
 * A content view that only loads the layout declared in its paired XAML when constructed.
 */
namespace EveryDollar.Domains.Dashboard.Templates.Header;

public partial class RecommendationsScoreboardHeaderTemplate : ContentView
{
	public RecommendationsScoreboardHeaderTemplate()
	{
		InitializeComponent();
	}
}
