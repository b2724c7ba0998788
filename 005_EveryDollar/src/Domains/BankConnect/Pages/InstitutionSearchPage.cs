/*
 * Builds one institution result view for the search page, attaching a tap behavior that passes the
 * tapped view to the page's SelectInstitutionTappedCommand and labels the tap for analytics.
 */
using EveryDollar.Domains.BankConnect.Pages.Views;
using Microsoft.Maui.Controls;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Domains.BankConnect.Pages
{
    public partial class InstitutionSearchPage
    {
        // Named elements of the code-built InitializeComponent (InstitutionSearchPage.g.cs).
        private ContentPage InstitutionSearchPageRef;
        private Grid LoadingIndicatorGrid;

        private InstitutionResultView CreateInstitutionResultView()
        {
            var institutionResultView = new InstitutionResultView();
            // A StyleId that the view already set is kept, and only an unset one gets this name.
            if (institutionResultView.StyleId == null)
                institutionResultView.StyleId = "InstitutionResultViewRef";

            var tapGestureBehavior = new TapGestureBehavior();
            // With an explicit source, the command resolves on the page itself and not on the
            // view's BindingContext.
            tapGestureBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("SelectInstitutionTappedCommand", source: this));
            // The handler receives the view instance, not its data.
            tapGestureBehavior.SetValue(TapGestureBehavior.CommandParameterProperty, institutionResultView);
            tapGestureBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "InstitutionSearchResult");
            institutionResultView.Behaviors.Add(tapGestureBehavior);

            return institutionResultView;
        }
    }
}
