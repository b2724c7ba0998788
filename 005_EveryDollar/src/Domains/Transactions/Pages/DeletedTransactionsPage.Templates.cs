using EveryDollar.Domains.Transactions.Views;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Domains.Transactions.Pages;

/// <summary>
/// The named elements and the list templates of the code-built InitializeComponent
/// (DeletedTransactionsPage.Layout).
/// </summary>
public partial class DeletedTransactionsPage
{
    private DeletedTransactionsPage DeletedTransactionsPageName;
    private Grid RestoreIndicatorGrid;

    private static object LoadGroupHeaderTemplate() => CreateMonthGroupHeader();

    /// <summary>
    /// One deleted transaction; a tap toggles its selection while multi-select is on.
    /// </summary>
    private object LoadItemTemplate()
    {
        var itemView = new TransactionItemViewCell();
        itemView.SetBinding(TransactionItemViewCell.IsSelectEnabledProperty, new Binding("ViewModel.IsMultiSelectEnabled", source: this));

        var tapBehavior = new TapGestureBehavior();
        tapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding(nameof(DeletedTransactionTappedCommand), source: this));
        tapBehavior.SetBinding(TapGestureBehavior.CommandParameterProperty, new Binding("."));
        tapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "DeletedTransaction");
        itemView.Behaviors.Add(tapBehavior);

        return itemView;
    }

    /// <summary>
    /// Closes a month group: 8 high, only the bottom corners rounded.
    /// </summary>
    private static object LoadGroupFooterTemplate() =>
        new BoxView
        {
            Margin = new Thickness(0, 0, 0, 16),
            HeightRequest = 8,
            CornerRadius = new CornerRadius(0, 0, 8, 8),
            Color = ProvideRdsColor(MonthHeaderBackgroundColor)
        };
}
