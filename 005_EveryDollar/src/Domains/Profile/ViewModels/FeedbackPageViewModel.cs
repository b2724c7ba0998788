/*
 * Holds the feedback form's state: a rating from 1 to 5, where 0 means none has been chosen yet,
 * and a comment. The rating drives the caption under the stars. After PostAnswers succeeds, it
 * also decides the thank-you texts and whether the help center button shows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Services;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The app feedback modal: a star rating (required; Submit stays disabled without it) and an
/// optional comment, posted through the survey service.
/// </summary>
public class FeedbackPageViewModel : ObservableObject
{
    /// <summary>
    /// Ratings of 4 and 5 count as positive and get "Thanks for the love!" with no help center
    /// button; ratings of 0 to 3 get the other texts and the button.
    /// </summary>
    public const int MinimumPositiveRating = 4;

    private readonly ISurveryService surveyService;
    private int appRating;
    private string appFeedback = string.Empty;
    private bool isSubmitted;

    public FeedbackPageViewModel(ISurveryService surveyService) => this.surveyService = surveyService;

    public int AppRating
    {
        get => appRating;
        set
        {
            // SetProperty returns false for an unchanged value, so the derived properties are
            // re-announced only on a real change.
            if (SetProperty(ref appRating, value))
            {
                OnPropertyChanged(nameof(HasAppRating));
                OnPropertyChanged(nameof(RatingText));
                OnPropertyChanged(nameof(RatingTextOpacity));
            }
        }
    }

    public string AppFeedback
    {
        get => appFeedback;
        set => SetProperty(ref appFeedback, value);
    }

    public bool IsSubmitted
    {
        get => isSubmitted;
        private set
        {
            if (SetProperty(ref isSubmitted, value))
            {
                OnPropertyChanged(nameof(SubmissionResponseHeader));
                OnPropertyChanged(nameof(SubmissionResponseSubtext));
                OnPropertyChanged(nameof(ShowHelpCenterButton));
            }
        }
    }

    public bool HasAppRating => AppRating > 0;

    public string RatingText => AppRating switch
    {
        1 => "Hate it",
        2 => "Dislike it",
        3 => "It's okay",
        4 => "Like it",
        5 => "Love it",
        _ => string.Empty,
    };

    /// <summary>
    /// Opacity is used rather than visibility, so the caption keeps its space even while it is
    /// empty.
    /// </summary>
    public double RatingTextOpacity => HasAppRating ? 1 : 0;

    public string SubmissionResponseHeader => AppRating >= MinimumPositiveRating ? "Thanks for the love!" : "Thanks for your feedback!";

    public string SubmissionResponseSubtext => AppRating >= MinimumPositiveRating
        ? "We're glad EveryDollar is helping you budget."
        : "We read every comment and use it to make EveryDollar better. Need help now? Visit our help center.";

    public bool ShowHelpCenterButton => AppRating < MinimumPositiveRating;

    public async Task PostAnswers()
    {
        await surveyService.PostAnswersAsync(AppRating, AppFeedback);
        // This line is reached only if the post did not throw, so a failed post leaves the form
        // unsubmitted.
        IsSubmitted = true;
    }
}
