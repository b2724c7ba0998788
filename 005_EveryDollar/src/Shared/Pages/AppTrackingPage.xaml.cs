using System;
using EveryDollar.Shared.Services;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Pages;

public partial class AppTrackingPage
{
    private readonly IAppTrackingTransparencyService appTrackingTransparencyService;
    private bool isOpeningAllowTracking;
        
    public AppTrackingPage()
    {
        InitializeComponent();
        appTrackingTransparencyService = Startup.ServiceProvider.GetRequiredService<IAppTrackingTransparencyService>();
    }
    
    private async void OnContinueButtonClicked(object sender, EventArgs e)
    {
        // Guards against a second tap starting another permission request while the first is still
        // pending; the flag is cleared only after RequestAsync completes.
        if (isOpeningAllowTracking) return;
        isOpeningAllowTracking = true;

        // The background color needs to be set here in addition to the xaml file so 
        // the background stays while the system dialog is animating and showing.
        BackgroundColor = RdsColors.Mint.ToColor();

        // NavigateToNextPage is handed in as the callback, so routing happens once the service
        // reports a status, whatever the user chose.
        await appTrackingTransparencyService.RequestAsync(NavigateToNextPage);
        
        isOpeningAllowTracking = false;
    }

    /// <summary>
    /// The status is ignored; launch continues for every outcome.
    /// </summary>
    private async void NavigateToNextPage(Microsoft.Maui.ApplicationModel.PermissionStatus status)
    {
        var appLaunchFlowRouter = Startup.ServiceProvider.GetRequiredService<Loading.Models.IAppLaunchFlowRouter>();
        await appLaunchFlowRouter.GoToNextAsync();
    }
}
