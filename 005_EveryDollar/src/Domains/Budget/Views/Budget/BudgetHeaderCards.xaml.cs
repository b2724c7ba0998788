/*
 * Shows or hides the fill-plan header from a feature flag resolved through the app's service
 * provider, and centers the header grid's content when the flag is off. The constructor reads the
 * flag, subscribes to flag changes and applies the state, and losing the parent unsubscribes.
 */
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.Budget;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetHeaderCards : ContentView
{
    private readonly IAppFeatures appFeatures;

    public bool ShowFillPlanHeader { get; private set; }

    public BudgetHeaderCards()
    {
        // Must run first because it creates BudgetHeaderGridName, which UpdateViewState sets.
        InitializeComponent();

        appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

        ShowFillPlanHeader = appFeatures.IsPaycheckPlanningHeaderEnabled;
        appFeatures.PropertyChanged += OnAppFeaturePropertyChanged;
        UpdateViewState();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Raised again so bindings on the new context read the current flag.
        OnPropertyChanged(nameof(ShowFillPlanHeader));
    }

    private void OnAppFeaturePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsPaycheckPlanningHeaderEnabled))
        {
            UpdateViewState();
        }
    }

    private void UpdateViewState()
    {
        ShowFillPlanHeader = appFeatures.IsPaycheckPlanningHeaderEnabled;
        BudgetHeaderGridName.ShouldCenterContent = !ShowFillPlanHeader;
        OnPropertyChanged(nameof(ShowFillPlanHeader));
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        if (Parent == null)
        {
            // The event keeps a reference to this view, so removing the view from the tree
            // detaches the handler.
            appFeatures.PropertyChanged -= OnAppFeaturePropertyChanged;
        }
    }
}
