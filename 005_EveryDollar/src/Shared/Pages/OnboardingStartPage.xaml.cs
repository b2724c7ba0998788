/*
 * Paints the status bar white whenever this onboarding page appears, and a Continue command swaps
 * the app's main page for the loading page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Loading;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Pages;

public partial class OnboardingStartPage
{
    /// <summary>
    /// Resolved while the page is constructed, so Startup.ServiceProvider must be built before this
    /// page is created.
    /// </summary>
    private readonly Services.IStatusBarService statusBarService = Startup.ServiceProvider.GetRequiredService<Services.IStatusBarService>();
    public OnboardingStartPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        this.statusBarService.SetStatusBarColor(RdsColors.White.ToColor());
        base.OnAppearing();
    }

    /// <summary>
    /// Replacing MainPage makes the loading page the new root.
    /// </summary>
    [RelayCommand]
    static void ContinueClicked() => Application.Current!.MainPage = new LoadingPage();
}
