/*
 * Registers IsSelectEnabled as a two-way bindable boolean property that defaults to false, with
 * changes routed to OnIsSelectEnabledChanged.
 */
using Accessibility = Microsoft.Maui.Controls.Accessibility;

namespace EveryDollar.Domains.Transactions.Views;

public partial class TransactionItemGrid : Grid
{
    public bool IsSelectEnabled { get; set;}

    public static readonly BindableProperty IsSelectEnabledProperty =
        BindableProperty.Create(nameof(IsSelectEnabled), typeof(bool), typeof(TransactionItemGrid), default(bool), BindingMode.TwoWay,
            propertyChanged: OnIsSelectEnabledChanged);
}
