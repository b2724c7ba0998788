/*
 * Code-behind that resolves its view model and feature flags from the app's service container,
 * disposes the view model once the view leaves the visual tree, opens an upgrade page through
 * Shell when the bank list is tapped, and passes connect taps on to subscribers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.BankConnect.Pages.Views;

public sealed partial class EmptyAccountsView
{
    private readonly EmptyAccountsViewModel viewModel;
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    
    public EmptyAccountsView()
    {
        // Assigned before InitializeComponent because the get-only property raises no change
        // notification for bindings created afterwards.
        BankListTappedCommand = new AsyncRelayCommand(OpenUpgradePrimer);
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<EmptyAccountsViewModel>();
    }

    protected override void OnParentSet()
    {
        if (Parent is null)
        {
            // A null parent means the view was detached.
            viewModel.Dispose();
        }

        base.OnParentSet();
    }
    
    public event EventHandler ConnectAccountsEventHandler;

    public IAsyncRelayCommand BankListTappedCommand { get; }

    private async Task OpenUpgradePrimer(CancellationToken arg)
    {
        if (appFeatures.IsUpgradePurchaseTestEnabled)
        {
            await Shell.Current.GoToAsync("UpgradeTestPurchasePage");
            // The return keeps the primer page from opening as well.
            return;
        }
        
        await Shell.Current.GoToAsync("UpgradePrimerPage");
    }

    private void ConnectInstitution(object sender, EventArgs e)
    {
        // Does nothing when no one has subscribed.
        ConnectAccountsEventHandler?.Invoke(sender, e);
    }
}
