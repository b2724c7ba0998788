/*
 * Drives the paycheck-planning guidance panel: it resolves its view model from the app's service
 * provider, makes it the binding context, and exposes commands for FAQs and for showing and hiding
 * guidance. Each tap handler runs its work through the shared error handler, and some first log an
 * ElementTapped event. It also watches the view model so the currency entry loses focus whenever
 * the step changes.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.PaycheckPlanning.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaycheckPlanningGuidanceView : ContentView
{
    private readonly PaycheckPlanningGuidanceViewModel viewModel;

    public PaycheckPlanningGuidanceView()
    {
        // The commands are created before InitializeComponent, so they already exist when the XAML
        // loads.
        FaqsCommand = new AsyncRelayCommand(OnFaqsTapped);
        ShowGuidanceCommand = new RelayCommand(OnShowGuidance);
        HideGuidanceCommand = new AsyncRelayCommand(OnHideGuidance);

        InitializeComponent();

        // The field keeps a typed reference to the same object that XAML binds against, so the
        // commands can call into it.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<PaycheckPlanningGuidanceViewModel>();

        viewModel.PropertyChanged += OnViewModelPropertyChanged;

    }
    
    private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only CurrentStep changes matter here, so the entry does not keep focus after the step
        // moves on.
        if (e.PropertyName == nameof(viewModel.CurrentStep))
        {
            if (CurrencyEntryRef.IsFocused)
            {
                CurrencyEntryRef.Unfocus();
            }
        }
    }

    public IAsyncRelayCommand FaqsCommand { get; }
    public IRelayCommand ShowGuidanceCommand { get; }
    public IAsyncRelayCommand HideGuidanceCommand { get; }

    /// <summary>
    /// The error handler catches failures here, so they do not escape this async void event
    /// handler.
    /// </summary>
    private async void OnWhatIsSafeToSpendTapped(object sender, EventArgs e)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Browser.OpenAsync(
                "https://help.budgetapp.example/hc/en-us/articles/11667520933773#safe-to-spend");
        });
    }

    /// <summary>
    /// This is static because it touches no instance state; the tap is logged before the help page
    /// opens.
    /// </summary>
    private static async Task OnFaqsTapped()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            Lorrivik.Logging.Core.LoggingExtensions.Track(new ElementTapped
            {
                Screen = "PaycheckPlanning",
                Element = "FAQsLink"
            });

            await Browser.OpenAsync("https://help.budgetapp.example/hc/en-us/articles/11298446782477");
        });
    }

    private void OnShowGuidance()
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            Lorrivik.Logging.Core.LoggingExtensions.Track(new ElementTapped { Screen = "PaycheckPlanning", Element = "Activate Walkthrough" });

            viewModel.ShowGuidance();
        });
    }
    
    private async Task OnHideGuidance()
    {
        // Focus is dropped before the view model hides guidance, and this step runs outside the
        // error handler.
        if (CurrencyEntryRef.IsFocused)
        {
            CurrencyEntryRef.Unfocus();
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.HideGuidance();
        });
    }
}
