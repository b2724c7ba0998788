/*
 * Code-behind for a sheet whose command pushes the expectations page onto the current Shell
 * navigation stack, inside the shared error-handling wrapper.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Pages.Enrollment;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OptInBottomSheet
{
    public OptInBottomSheet()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The toolkit generates a StartSmartMoneyOptInFlowCommand property from this method, which the
    /// view can bind to.
    /// </summary>
    [RelayCommand]
    private static async Task StartSmartMoneyOptInFlow()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.Navigation.PushAsync(new SmartMoneyExpectationsPage());
        });
    }
}
