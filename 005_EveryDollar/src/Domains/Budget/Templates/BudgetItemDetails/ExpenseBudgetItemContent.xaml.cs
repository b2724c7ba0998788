/*
 * Card content for an expense budget item that passes alert requests on to a handler supplied by
 * its creator, re-raised with this card as sender, and exposes a feature flag for the paycheck
 * planning row.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails;

public partial class ExpenseBudgetItemContent : LorrivikCard
{
    private readonly IAppFeatures appFeatures;

    public ExpenseBudgetItemContent(EventHandler<DisplayAlertEventArgs> displayAlert)
    {
        // GetRequiredService throws if IAppFeatures is not registered.
        appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

        // Subscribing before InitializeComponent lets alerts forwarded during setup reach the
        // caller.
        DisplayAlert += displayAlert;

        InitializeComponent();
    }

    public event EventHandler<DisplayAlertEventArgs> DisplayAlert;

    public bool IsPaycheckPlanningRowEnabled => appFeatures.IsFillScheduleBudgetItemRowEnabled;

    private void DisplayAlertEventHandler(object sender, DisplayAlertEventArgs e)
    {
        DisplayAlert?.Invoke(this, e);
    }

}
