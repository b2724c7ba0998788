/*
 * Enrollment page with two relay commands wrapped in the shared error handler: one moves forward
 * to a survey unit page, passing the survey URI and the route to open on completion, and the other
 * leaves the flow by returning to the navigation root.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.SmartMoney.Pages.Enrollment;

public partial class SmartMoneyExpectationsPage : ContentPage
{
    private const string OptInSurveyUri = "/prompt-sentiment/module/3-0-opt-in-surveys/unit/3-0-opt-in-survey";

    public SmartMoneyExpectationsPage()
    {
        InitializeComponent();
    }

    [RelayCommand]
    private async Task Next()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // UnitPage gets the survey URI plus SmartMoneyOptInPage as its completion route as
            // query parameters.
            await Shell.Current.GoToAsync(
                $"UnitPage?UnitUri={OptInSurveyUri}&CompletionRoute=SmartMoneyOptInPage");
        });
    }

    [RelayCommand]
    private static async Task Cancel()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Passing false pops without animation, removing every page above the root in one
            // step.
            await Shell.Current.Navigation.PopToRootAsync(false);
        });
    }
}
