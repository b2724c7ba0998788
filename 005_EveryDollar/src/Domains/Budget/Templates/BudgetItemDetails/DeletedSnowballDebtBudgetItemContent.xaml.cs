/*
 * Card that gets app feature flags from the app-wide service provider, subscribes the caller's
 * alert handler before building its XAML, and passes alert events on to that handler.
 */
using CommunityToolkit.Maui.Behaviors;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails;
[XamlCompilation (XamlCompilationOptions.Compile)]
public partial class DeletedSnowballDebtBudgetItemContent : LorrivikCard
{
    private readonly IAppFeatures appFeatures;

    public event EventHandler<DisplayAlertEventArgs> DisplayAlert;

    public DeletedSnowballDebtBudgetItemContent (EventHandler<DisplayAlertEventArgs> displayAlert)
    {
        // GetRequiredService throws if no IAppFeatures is registered.
        this.appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures> ();
        this.DisplayAlert     += displayAlert;

        this.InitializeComponent ();
    }

    /// <summary>
    /// Re-raises the incoming alert with this card, not the original sender, as the sender.
    /// </summary>
    private void DisplayAlertEventHandler (object sender, DisplayAlertEventArgs e)
    { this.DisplayAlert.Invoke (
               this,
               e); }

    
    /// <summary>
    /// Pass-through of the fill-schedule feature flag, read from appFeatures on each access rather
    /// than cached.
    /// </summary>
    public bool IsPaycheckPlanningRowEnabled => appFeatures.IsFillScheduleBudgetItemRowEnabled;
    
}
