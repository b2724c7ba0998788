/*
 * Card that re-raises alerts from its private handler through its own DisplayAlert event, wired in
 * the constructor to the caller's handler, and exposes the fill-schedule row feature flag for its
 * layout to read.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails
{
   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class LegacyDebtBudgetItemContent : LorrivikCard
   {
      public event EventHandler<DisplayAlertEventArgs> DisplayAlert;

      private readonly IAppFeatures appFeatures;
      /// <summary>
      /// Read from the feature service on each access, with no change notification, so a binding
      /// sees the value at the time it evaluates.
      /// </summary>
      public bool IsPaycheckPlanningRowEnabled { get { return appFeatures.IsFillScheduleBudgetItemRowEnabled; } }

      public LegacyDebtBudgetItemContent(EventHandler<DisplayAlertEventArgs> displayAlert)
      {
         // Assigned before InitializeComponent so the property above has a service to read during
         // loading.
         appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
         DisplayAlert += displayAlert;

         InitializeComponent();
      }

      private void DisplayAlertEventHandler(object sender, DisplayAlertEventArgs e)
      {
         // Sender becomes this card, not the original sender.
         DisplayAlert?.Invoke(this, e);
      }
   }
}
