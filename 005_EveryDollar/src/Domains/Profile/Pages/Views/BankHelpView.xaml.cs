/*
 * An expandable help section takes its view model from the app's service container and turns a
 * chevron to match its open state.
 */
using CommunityToolkit.Maui.Views;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class BankHelpView : Expander
{
    public BankHelpView()
    {
        InitializeComponent();
        // Throws if the view model type is not registered.
        BindingContext = Startup.ServiceProvider.GetRequiredService<BankHelpViewModel>();
        BankHelpExpanderRef.ExpandedChanged += OnExpandedChanged;
    }
    
    void OnExpandedChanged(object sender, CommunityToolkit.Maui.Core.ExpandedChangedEventArgs e)
    {
        // Turns to 180 degrees when open and back to 0 when closed, over 250 ms.
        ChevronRef.RotateTo(e.IsExpanded ? 180 : 0, 250, Easing.Linear);
    }    
}
