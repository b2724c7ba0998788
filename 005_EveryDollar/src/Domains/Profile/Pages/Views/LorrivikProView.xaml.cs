/*
 * Handles a tap on a bound LorrivikPro: resolves the view model from the app's service provider,
 * records the tap with its destination and trigger, then opens its Url in the browser inside the
 * shared error handler.
 */
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.Profile.Models;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class LorrivikProView : ContentView
{
    public LorrivikProView()
    {
        // Assigned before InitializeComponent because the property raises no change notification,
        // so XAML bindings must see the command already set.
        LorrivikProTappedCommand = new AsyncRelayCommand(OnLorrivikProTapped);
        InitializeComponent();
    }

    public IAsyncRelayCommand LorrivikProTappedCommand { get; }
    private async Task OnLorrivikProTapped(CancellationToken arg)
    {
        // A tap with no LorrivikPro bound does nothing.
        if (BindingContext is not LorrivikPro lorrivikPro)
        {
            return;
        }

        // Resolved on each tap rather than held by the view.
        var viewModel = Startup.ServiceProvider.GetRequiredService<LorrivikProsViewModel>();
        // Failures from tracking or opening the browser go to the shared handler instead of the
        // command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            viewModel.TrackTappedAsync(lorrivikPro.Destination, lorrivikPro.ReferrerTrigger, arg);
            await Browser.OpenAsync(lorrivikPro.Url);
        });
    }
}
