using EveryDollar.Domains.Dashboard.Templates.Header;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Dashboard.Templates;

/// <summary>
/// The debt scoreboard card: recommendations done, this month's margin and the projected
/// debt-free date, each a header template bound to the scoreboard view model.
/// </summary>
public class DebtScoreboardComponentTemplate : LorrivikCard
{
    public DebtScoreboardComponentTemplate(IDebtScoreboardComponentViewModel viewModel)
    {
        Padding = new Thickness(24);
        VerticalOptions = LayoutOptions.Start;
        Content = new VerticalStackLayout
        {
            Spacing = 16,
            Children =
            {
                new RecommendationsScoreboardHeaderTemplate(),
                new MonthlyMarginHeaderTemplate(),
                new ProjectedDebtFreeDateHeaderTemplate()
            }
        };
        BindingContext = viewModel;
    }
}
