/*
 * Resolves the view model from the app's service provider as binding context, then rotates a
 * chevron whenever the expander opens or closes.
 */
using CommunityToolkit.Maui.Core;
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Maui.Controls.Shapes;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class DialBudgetView
{
    public DialBudgetView()
    {
        InitializeComponent();

        BindingContext = Startup.ServiceProvider.GetRequiredService<DialBudgetViewModel>();
        DialBudgetExapanderRef.ExpandedChanged += OnExpandedChanged;
    }

    private void OnExpandedChanged(object sender, ExpandedChangedEventArgs e)
    {
        // Flips the chevron to 180 degrees when expanded and back to 0 when collapsed, without
        // awaiting the animation.
        ChevronRef.RotateTo(e.IsExpanded ? 180 : 0);
    }
}
