/*
 * Exposes a generated GoToFeedbackPageCommand that navigates the current Shell to the feedback
 * page, using the page type's name as the route.
 */
using EveryDollar.Domains.Profile.Pages;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <inheritdoc cref="IFeedbackComponentViewModel" />
public partial class FeedbackComponentViewModel : ObservableObject, IFeedbackComponentViewModel
{
    [RelayCommand]
    public async Task GoToFeedbackPageAsync() => 
        await Shell.Current.GoToAsync(nameof(FeedbackPage));
}
