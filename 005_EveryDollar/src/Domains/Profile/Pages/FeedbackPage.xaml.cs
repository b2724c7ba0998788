/*
 * Code-behind for a modal feedback screen that resolves its view model from the app's service
 * provider and copies the star rating and feedback text into it as the user edits. On submit it
 * posts the answers through the shared error handler. If the rating reaches the view model's
 * positive threshold, it waits and then asks the store review plugin for a review prompt.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Syncfusion.Maui.Inputs;

namespace EveryDollar.Domains.Profile.Pages;

public partial class FeedbackPage : ContentPage
{
    public FeedbackPage()
    {
        InitializeComponent();
        BindingContext = Startup.ServiceProvider.GetRequiredService<FeedbackPageViewModel>();
    }

    [RelayCommand]
    private async Task OnCloseModalTappedAsync()
    {
        await Navigation.PopModalAsync();
    }

    private void OnRatingChanged(object sender, Syncfusion.Maui.Inputs.ValueChangedEventArgs e)
    {
        // Fractional rating values are rounded up, so a value of 3.2 is stored as 4.
        if (sender is VisualElement { BindingContext: FeedbackPageViewModel vm })
            vm.AppRating = (int)Math.Ceiling(e.Value);
    }

    private void OnFeedbackTextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is VisualElement { BindingContext: FeedbackPageViewModel vm })
            vm.AppFeedback = e.NewTextValue;
    }

    private async void OnSubmitClicked(object sender, EventArgs e)
    {
        if (sender is VisualElement { BindingContext: FeedbackPageViewModel vm })
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await vm.PostAnswers();
                // This check is reached only if PostAnswers finishes without throwing, because an
                // exception skips the rest of the lambda.
                if (vm.AppRating >= FeedbackPageViewModel.MinimumPositiveRating)
                {
                    await Task.Delay(1250); // delay for app to load feedback page before giving option to leave review
                    await Plugin.StoreReview.CrossStoreReview.Current.RequestReview(false);
                }
            });
        }
    }

    /// <summary>
    /// The route goes up one level from the current shell location and then on to HelpPage.
    /// </summary>
    private async void GoToHelp(object? sender, EventArgs eventArgs) => await Shell.Current.GoToAsync("../HelpPage");
}
