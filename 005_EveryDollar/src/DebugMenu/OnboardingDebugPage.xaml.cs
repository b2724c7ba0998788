/*
 * A debug page for viewing and changing onboarding state. At construction it reads the stored
 * onboarding flag from the settings repository and exposes it for binding. Its commands flip that
 * flag, open the onboarding intake survey, restart the app launch flow and toggle the user's
 * premium status. Command work runs inside the app error-handling wrapper.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.DebugMenu;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OnboardingDebugPage : ContentPage, INotifyPropertyChanged
{
    private readonly ISettingsRepository settingsRepository;

    private bool previouslyShownOnboarding;

    public OnboardingDebugPage()
    {
        TriggerAppLaunchFlowCommand = new AsyncRelayCommand(TriggerAppLaunchFlow);
        settingsRepository = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
        // This is set before InitializeComponent so the first binding pass sees the stored value.
        // It is not reloaded later.
        PreviouslyShownOnboarding = settingsRepository.HasPreviouslyShownOnboarding;
        InitializeComponent();
    }

    public IAsyncRelayCommand TriggerAppLaunchFlowCommand { get; }

    public bool PreviouslyShownOnboarding
    {
        get => previouslyShownOnboarding;
        private set
        {
            // Skipping an equal value avoids a change notification when nothing changed.
            if (previouslyShownOnboarding == value)
            {
                return;
            }

            previouslyShownOnboarding = value;
            OnPropertyChanged();
        }
    }

    private static async Task TriggerAppLaunchFlow()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() =>
        {
            // Replacing MainPage with a new loading page discards the current page stack and
            // starts the launch flow again.
            Application.Current!.MainPage = new Loading.LoadingPage();

            return Task.CompletedTask;
        });
    }

    private void TogglePremium(object sender, EventArgs e)
    {
        var currentUser = Startup.ServiceProvider.GetRequiredService<IUserModel>()!;
        // This flips the flag on the user model instance taken from the container.
        currentUser.IsPremium = !currentUser.IsPremium;
    }

    [RelayCommand]
    private static Task LaunchOnboardingIntakeSurveyAsync() =>
        EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushAsync(new UnitPage
            {
                ModuleSlug = "everydollar-onboarding",
                UnitSlug = "onboarding",
                CompletionRoute = ".."
            }));

    [RelayCommand]
    private async Task TogglePreviouslyShownOnboardingAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            var newValue = !PreviouslyShownOnboarding;
            await settingsRepository.SetPreviouslyShownOnboarding(newValue);
            PreviouslyShownOnboarding = newValue;
        });

    /// <summary>
    /// This event hides the inherited one, so OnPropertyChanged raises both.
    /// </summary>
    public new event PropertyChangedEventHandler? PropertyChanged;

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // With a null name, only the base notification fires.
        if (propertyName is null)
        {
            return;
        }

        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
