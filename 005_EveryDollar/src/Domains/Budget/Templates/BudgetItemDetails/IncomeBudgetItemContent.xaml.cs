/*
 * Re-raises alerts from its private handler as its own DisplayAlert event, wired in the
 * constructor to the caller's handler, and drops all content when the fill-schedule row feature is
 * off.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails
{
   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class IncomeBudgetItemContent : ContentView
   {
      public event EventHandler<DisplayAlertEventArgs> DisplayAlert;

      public IncomeBudgetItemContent(EventHandler<DisplayAlertEventArgs> displayAlert)
      {
         var appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
         DisplayAlert += displayAlert;

         InitializeComponent();

         // Runs after InitializeComponent, so clearing Content discards the loaded view tree and
         // nothing renders.
         if (!appFeatures.IsFillScheduleBudgetItemRowEnabled)
            Content = null;
      }

      private void DisplayAlertEventHandler(object sender, DisplayAlertEventArgs e)
      {
         // Sender becomes this view; the null check skips raising when no handler was supplied.
         DisplayAlert?.Invoke(this, e);
      }
   }
}
