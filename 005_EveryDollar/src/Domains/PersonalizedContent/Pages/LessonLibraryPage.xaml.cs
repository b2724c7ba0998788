/*
 * Shows the lesson library, loading its view model each time the page appears. A unit tap gets
 * that unit's close-or-complete callback from the view model and opens a modal unit page; expander
 * taps rotate arrow images to match each section's state.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.PersonalizedContent.Pages;

public partial class LessonLibraryPage : ContentPage
{
    private readonly ILessonLibraryViewModel lessonLibraryViewModel;
    public LessonLibraryPage()
    {
        InitializeComponent();

        // Kept in the field too, so loading and unit taps use the same instance the XAML binds to.
        BindingContext = lessonLibraryViewModel = Startup.ServiceProvider.GetRequiredService<ILessonLibraryViewModel>();
    }

    /// <inheritdoc/>
    protected override void OnAppearing()
    {
        // Not awaited, so appearing isn't blocked; the helper logs failures because no caller
        // observes this task.
        _ = LoadLessonLibraryViewModelAsync();

        base.OnAppearing();
    }

    /// <summary>
    /// Load LessonLibraryViewModel
    /// </summary>
    /// <returns>Task</returns>
    private async Task LoadLessonLibraryViewModelAsync()
    {
        try
        {
            await lessonLibraryViewModel.LoadAsync();
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
    }

    [RelayCommand]
    private async Task OnGoToUnitTappedAsync(LessonLibraryRecord lessonLibraryRecord)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {

            // Looked up by unit slug before the push, so the modal page gets the callback ready to
            // run.
            Func<Task> CloseOrCompleteAction = lessonLibraryViewModel.GetCloseOrCompleteActionForUnit(lessonLibraryRecord.UnitSlug);

            await Shell.Current.Navigation.PushModalAsync(new UnitPage
            {
                UnitUri = lessonLibraryRecord.StartUri,
                CloseOrCompleteAction = CloseOrCompleteAction
            });
        });

    }

    [RelayCommand]
    private async Task OnIncomepleteToggleExapanderTappedAsync()
    {
        // Expanded turns the arrow to 180 degrees, collapsed turns it back to 0.
        await IncompleteLessonExpanderImage.RotateTo(IncompleteExpanderRef.IsExpanded ? 180 : 0);
    }

    [RelayCommand]
    private async Task OnCompleteToggleExapanderTappedAsync()
    {
        // Reverse of the incomplete section: expanded gives 0 degrees, collapsed gives 180.
        await CompleteLessonExpanderImage.RotateTo(CompleteExpanderRef.IsExpanded ? 0 : 180);
    }
}
