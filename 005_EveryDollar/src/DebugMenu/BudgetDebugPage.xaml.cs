/*
 * Lets a debug user switch the budget dashboard between two list variants, stored as a boolean
 * flag in local data, and soft-reload the app. OnAppearing syncs the radio buttons to the stored
 * flag before change handling is enabled, and each user selection flips the flag and re-syncs the
 * buttons.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.DebugMenu.ViewModels;
using EveryDollar.Loading;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.DebugMenu;

public partial class BudgetDebugPage : ContentPage
{
    private readonly ILocalDataService localDataService;
    private bool pageLoaded;

    public BudgetDebugPage()
    {
        InitializeComponent();
        this.localDataService = Startup.ServiceProvider.GetRequiredService<ILocalDataService>();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        UpdateChecked();
        // Set only after UpdateChecked, so checking a button from code on appearing does not
        // trigger a flag flip.
        this.pageLoaded = true;
    }
    
    private async void OnDashboardVariantChanged(object? sender, CheckedChangedEventArgs e)
    {
        if (e.Value is true && sender is RadioButton && pageLoaded)
        {
            var result = this.localDataService.TryLoad<bool>("BudgetVirtualListViewEnabled", out var value);
            // A missing or false flag saves true; a stored true saves false.
            var oppositeValue = !(result && value);
            await this.localDataService.SaveAsync("BudgetVirtualListViewEnabled", oppositeValue);
            UpdateChecked();
        }
    }

    private void OnSoftReloadApp(object sender, EventArgs e)
    {
        var resetable = Startup.ServiceProvider.GetRequiredService<IResetableServiceProvider>();
        // The provider is reset before the LoadingPage replaces the main page.
        resetable.Reset();
        Application.Current!.MainPage = new LoadingPage();
    }

    private void UpdateChecked()
    {
        var result = this.localDataService.TryLoad<bool>("BudgetVirtualListViewEnabled", out var value);
        // A load failure counts as false, so SfListView is the default selection.
        if (result && value)
        {
            VirtualListView.IsChecked = true;
        }
        else
        {
            SfListView.IsChecked = true;
        }
    }
}
