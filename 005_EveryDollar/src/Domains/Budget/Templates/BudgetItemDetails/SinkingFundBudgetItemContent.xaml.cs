/*
 * Card for sinking-fund budget item details that reads feature flags from the global service
 * provider and re-raises child alerts through its own DisplayAlert event.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SinkingFundBudgetItemContent : LorrivikCard
{
    private readonly IAppFeatures appFeatures;

    public SinkingFundBudgetItemContent(EventHandler<DisplayAlertEventArgs> displayAlert)
    {
        appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
        // Subscribed before InitializeComponent, so the caller's handler is attached before any
        // XAML content is built.
        DisplayAlert += displayAlert;
        InitializeComponent();
    }

    public event EventHandler<DisplayAlertEventArgs> DisplayAlert;

    /// <summary>
    /// Read from the feature flags on each access, not cached.
    /// </summary>
    public bool IsPaycheckPlanningRowEnabled => appFeatures.IsFillScheduleBudgetItemRowEnabled;

    private void DisplayAlertEventHandler(object sender, DisplayAlertEventArgs e)
    {
        // Replaces the original sender with this card.
        DisplayAlert?.Invoke(this, e);
    }
}
