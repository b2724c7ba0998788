/*
 * Makes a card react to a transaction dragged over it: it slides right while the drag hovers and
 * slides back when the drag leaves or drops. On drop it records the transaction against the
 * suggestion's budget item through the undo view model, then may ask the user for a rating.
 * Services come from the startup service provider in the constructor, so that provider must exist
 * before this view is built.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class SuggestedItemView : LorrivikCard
{
    private const int GrowDistance = 8;
    private const uint AnimationTimeMs = 150;

    private readonly ISettingsRepository settingsRepository;
    private readonly IRatingAlertService ratingAlertService;
    private readonly UndoAllocationViewModel undoAllocationViewModel;

    public SuggestedItemView()
    {
        InitializeComponent();

        settingsRepository = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
        ratingAlertService = Startup.ServiceProvider.GetRequiredService<IRatingAlertService>();
        undoAllocationViewModel = Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();
    }

    /// <summary>
    /// BindingContext must be a TransactionSuggestionViewModel, or this cast throws when a drop
    /// arrives.
    /// </summary>
    private TransactionSuggestionViewModel ViewModel => (TransactionSuggestionViewModel)BindingContext;

    public void SendDragEntered()
    {
        SlideOut();
    }

    public void SendDragExited()
    {
        SlideBack();
    }

    public async Task SendDropped(TransactionDragAndDropEventArgs eventArgs)
    {
        // Sliding back first returns the card to rest before the tracking and alert awaits.
        SlideBack();
        await undoAllocationViewModel.TrackTransactionAsync(eventArgs.Transaction.Id, ViewModel.Suggestion.BudgetId, ViewModel.Suggestion.BudgetItemId, ViewModel.Suggestion.BudgetItemName, CancellationToken.None);

        if (ratingAlertService.IsRatingCriteriaMet())
        {
            var shouldNavigateToFeedbackPage = await Shell.Current.DisplayAlert("Would you be willing to rate your experience so far?", "We want your feedback!", "Yes", "Not Now");
            // The prompt date is saved whatever the answer, while "Yes" also turns off further
            // prompts before navigating.
            await settingsRepository.SetLastRatingAlertDateAsync(DateTime.UtcNow);

            if (shouldNavigateToFeedbackPage)
            {
                settingsRepository.IsRatingAlertDisabled = true;
                await Shell.Current.GoToAsync("FeedbackPage");
            }
        }
    }

    private void SlideOut()
    {
        // The animation is not awaited, so SlideBack can start while this one still runs.
        this.TranslateTo(GrowDistance, 0, AnimationTimeMs, Easing.Linear);
    }

    private void SlideBack()
    {
        this.TranslateTo(0, 0, AnimationTimeMs, Easing.Linear);
    }
}
