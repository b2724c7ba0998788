/*
 * Provides a command that opens the personalized-plan intake page as a modal. Any navigation
 * exception goes to the error handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Pages.OnPace;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <inheritdoc cref="ISmartMoneyLockedStateComponentViewModel" />
public partial class SmartMoneyLockedStateComponentViewModel : ObservableObject, ISmartMoneyLockedStateComponentViewModel
{
    private IErrorHandler errorHandler;
    private INavigationService navigationService;
    
    public SmartMoneyLockedStateComponentViewModel(IErrorHandler errorHandler, INavigationService navigationService)
    {
        this.errorHandler = errorHandler;
        this.navigationService = navigationService;
    }
    
    [RelayCommand]
    public async Task StartIntakeAsync()
    {
        try
        {
            await navigationService.PushModalAsync(new GetYourPersonalizedPlanPage(), true);
        }
        catch (Exception ex)
        {
            // Catching here keeps a navigation failure from propagating out of the generated
            // StartIntakeCommand.
            await errorHandler.HandleErrorAsync(ex);
        }
    }
}
