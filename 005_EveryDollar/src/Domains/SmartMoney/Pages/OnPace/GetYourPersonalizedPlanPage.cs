/*
 * Builds a code-only page with a heading, a pitch and two buttons. The buttons are bound to
 * commands generated from StartAsync and CloseAsync. Start opens the intake survey unit as a modal
 * UnitPage whose CompletionRoute sends the user on to the recommendations primer, and Close leaves
 * this page. Both run inside the app's error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.SmartMoney.Pages.OnPace;

/// <summary>
/// Offers the intake survey that the personalized plan is built from; once the survey is done the
/// user goes on to the recommendations it found.
/// </summary>
public partial class GetYourPersonalizedPlanPage : ContentPage
{
    public GetYourPersonalizedPlanPage()
    {
        Title = "Your Plan";
        Content = new VerticalStackLayout
        {
            Padding = new Thickness(24),
            Spacing = 16,
            Children =
            {
                new Label { Text = "Get your personalized plan", FontSize = 24 },
                new Label { Text = "Answer a few questions about your money and we'll find the moves that get you out of debt faster." },
                new Button { Text = "Get Started", Command = StartCommand },
                new Button { Text = "Not Now", Command = CloseCommand }
            }
        };
    }

    [RelayCommand]
    private async Task StartAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The slugs come from the intake survey model's constants, so the page opens whichever
            // unit they name.
            await Navigation.PushModalAsync(new UnitPage
            {
                ModuleSlug = IIntakeSurveyModel.IntakeSurveyModuleSlug,
                UnitSlug = IIntakeSurveyModel.IntakeSurveyUnitSlug,
                CompletionRoute = "RecommendationsPrimerPage"
            });
        });
    }

    [RelayCommand]
    private async Task CloseAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The page may be shown modally or pushed in Shell, so it checks the modal stack to
            // choose between popping the modal and navigating back with "..".
            if (Navigation.ModalStack.Contains(this))
            {
                await Navigation.PopModalAsync();
            }
            else
            {
                await Shell.Current.GoToAsync("..");
            }
        });
    }
}
