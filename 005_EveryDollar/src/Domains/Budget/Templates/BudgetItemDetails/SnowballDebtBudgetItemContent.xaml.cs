/*
 * Surfaces two feature flags, read from the app's service provider, as properties, and re-raises
 * alerts from inner content through its own DisplayAlert event to the handler passed in at
 * construction.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails;

using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using Microsoft.Extensions.DependencyInjection;

public partial class SnowballDebtBudgetItemContent
{
    private readonly IAppFeatures appFeatures;

    public SnowballDebtBudgetItemContent(EventHandler<DisplayAlertEventArgs> displayAlert)
    {
        this.appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

        this.DisplayAlert += displayAlert;

        this.InitializeComponent();
    }

    public event EventHandler<DisplayAlertEventArgs>? DisplayAlert;

    /// <summary>
    /// Reads the fill-schedule flag under a different name.
    /// </summary>
    public bool IsPaycheckPlanningRowEnabled => appFeatures.IsFillScheduleBudgetItemRowEnabled;

    public bool IsDebtGuidanceEnabled => appFeatures.IsDebtGuidanceEnabled;

    private void DisplayAlertEventHandler(
        object? sender,
        DisplayAlertEventArgs e)
    {
        // Replaces the inner sender with this control as the alert's source.
        this.DisplayAlert?.Invoke(this, e);
    }
}
