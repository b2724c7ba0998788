/*
 * Shows the onboarding goal step. The constructor creates the continue command before the markup
 * loads, then resolves the view model from the service container and makes it the binding context.
 * Continuing does nothing until a goal is selected; otherwise it asks the launch-flow router for
 * the next step through the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Onboarding.ViewModels;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using System;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Onboarding.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OnboardingGoalPage : ContentPage
{
    private readonly OnboardingGoalPageViewModel viewModel;

    public OnboardingGoalPage()
    {
        ContinueCommand = new AsyncRelayCommand(OnContinue);
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<OnboardingGoalPageViewModel>();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Reduce the title margins on devices with smaller heights
        var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
        // MainDisplayInfo.Height is in physical pixels, so screens at or below 1334 pixels tall
        // get the tighter title margin.
        if (mainDisplayInfo.Height <= 1334)
        {
            TitleText.Margin = new Thickness(0, 32, 0, 12);
        }
    }

    public IAsyncRelayCommand ContinueCommand { get; }

    private async Task OnContinue()
    {
        // Without a selection the command simply completes without navigating.
        if (!viewModel.SelectedGoal.HasValue)
        {
            return;
        }

        // Routing failures go to the shared handler instead of escaping the command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Startup.ServiceProvider.GetRequiredService<IAppLaunchFlowRouter>().GoToNextAsync();
        });
    }
}
