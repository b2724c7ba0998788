/*
 * Backs a feedback screen. GetSurvey loads the rating survey from the survey service, the view
 * binds a numeric rating, chosen feature labels and free text, and PostAnswers writes these into
 * the matching questions before sending the whole survey back. Questions are found by alias, and
 * rating and feature answers are the ids of options matched by label. GetSurvey must finish before
 * PostAnswers or it throws, and SetMetadata should be called first so the metadata answer carries
 * device and app details.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.Services;
using EveryDollar.Domains.Profile.Survey.Models;
using EveryDollar.Common.User;

namespace EveryDollar.Domains.Profile.ViewModels;

public partial class FeedbackViewModel : ObservableObject
{
    private readonly ISurveryService surveryService;
    private readonly IUserModel userModel;
    private Survey.Models.Survey survey;
    private double appRating;
    /// <summary>
    /// Starts empty rather than null so PostAnswers can enumerate it when no feature was chosen.
    /// </summary>
    private List<string> appFeatures = new List<string>();
    private string appFeedback;
    private bool isSubmitted;
    private string appVersion;
    private string appBuild;

    public FeedbackViewModel(ISurveryService surveyService, IUserModel userModel)
    {
        this.surveryService = surveyService;
        this.userModel = userModel;
        // If AppFeatures holds these labels, each must equal an option label of the
        // FEATURE_IMPROVEMENT question exactly, since PostAnswers throws on any label it cannot
        // match.
        this.FeatureList = new List<string>
        {
            "Bank Connection", "Missing Features", "How It Looks", "How It Works and Feels", "Inaccurate Numbers", "App Crashes", "Speed", "Bugs", "Login"
        };
    }

    public List<string> FeatureList { get; }

    public double AppRating
    {
        get => appRating;
        set
        {
            // HasAppRating is computed from AppRating, so it is re-announced only when the rating
            // actually changes.
            if (SetProperty(ref appRating, value))
            {
                OnPropertyChanged(nameof(HasAppRating));
            }
        }
    }

    public List<string> AppFeatures
    {
        get => appFeatures;
        set =>  SetProperty(ref appFeatures, value);
    }

    public string AppFeedback
    {
        get => appFeedback;
        set =>  SetProperty(ref appFeedback, value);
    }

    public bool IsSubmitted
    {
        get => isSubmitted;
        set => SetProperty(ref isSubmitted, value);
    }

    /// <summary>
    /// Zero means no rating chosen yet; any other value, negatives included, counts as rated.
    /// </summary>
    public bool HasAppRating => !AppRating.Equals(0);

    private Survey.Models.Survey Survey
    {
        get => this.survey;
        set => SetProperty(ref survey, value);
    }

    private string AppVersion
    {
        get => appVersion;
        set => SetProperty(ref appVersion, value);
    }

    private string AppBuild
    {
        get => appBuild;
        set => SetProperty(ref appBuild, value);
    }

    private string devicePlatform;

    private string DevicePlatform
    {
        get => devicePlatform;
        set => SetProperty(ref devicePlatform, value);
    }

    private string deviceVersion;

    private string DeviceVersion
    {
        get => deviceVersion;
        set => SetProperty(ref deviceVersion, value);
    }

    private string deviceModel;

    private string DeviceModel
    {
        get => deviceModel;
        set => SetProperty(ref deviceModel, value);
    }

    private string deviceIdiom;

    private string DeviceIdiom
    {
        get => deviceIdiom;
        set => SetProperty(ref deviceIdiom, value);
    }

    private string deviceManufacturer;

    private string DeviceManufacturer
    {
        get => deviceManufacturer;
        set => SetProperty(ref deviceManufacturer, value);
    }

    public async Task GetSurvey()
    {
        // Replaces any previously loaded survey; answers set on the old one are not carried over.
        this.Survey = await this.surveryService.GetUserRatingSurvey();
    }

    public async Task PostAnswers()
    {
        // Called before GetSurvey completes, or when the service returned no question list, this
        // throws before anything is sent.
        if (Survey?.Questions == null)
        {
            throw new InvalidOperationException("Survey is null");
        }
        var ratingQuestion = Survey.Questions.FirstOrDefault(q => q.Alias == "RADIO_RATING");
        var selectedOptionId = ratingQuestion?.Options?.FirstOrDefault(o => Convert.ToDouble(o.Label).Equals(AppRating))?.Id;
        // With no match, for example at rating 0, the question's existing answers stay untouched.
        if (!string.IsNullOrEmpty(selectedOptionId) && ratingQuestion != null)
        {
            ratingQuestion.Answers = new List<AnswerResponse>
            {
                new AnswerResponse { AnswerValue = selectedOptionId }
            };
        }

        var featureQuestion = Survey.Questions.FirstOrDefault(q => q.Alias == "FEATURE_IMPROVEMENT");
        // ToList runs the lookups at once, so one unknown label, or any selection while the
        // feature question is absent, throws here before anything is posted.
        var featureAnswers = AppFeatures.Select(feature =>
        {
            var featureId = featureQuestion?.Options?
                .FirstOrDefault(o => o.Label == feature)?.Id;

            if (featureId == null)
            {
                throw new InvalidOperationException($"Feature {feature} not found in survey");
            }

            return new AnswerResponse { AnswerValue = featureId };
        }).ToList();

        // An empty selection leaves the question's answers as they were instead of clearing them.
        if (featureQuestion != null && featureAnswers.Any())
        {
            featureQuestion.Answers = featureAnswers;
        }

        var feedbackQuestion = Survey.Questions.FirstOrDefault(q => q.Alias == "FEEDBACK_FORM");
        // Empty feedback is skipped, though whitespace-only text is still sent.
        if (feedbackQuestion != null && !string.IsNullOrEmpty(AppFeedback))
        {
            feedbackQuestion.Answers = new List<AnswerResponse>
            {
                new AnswerResponse { AnswerValue = AppFeedback }
            };
        }

        var metadataQuestion = Survey.Questions.FirstOrDefault(q => q.Alias == "USER_METADATA");
        // Sent whenever the question exists, using whatever SetMetadata last stored; values never
        // set print as empty text.
        if (metadataQuestion != null)
        {
            metadataQuestion.Answers = new List<AnswerResponse>
            {
                new AnswerResponse { AnswerValue = BuildUserMetadata() }
            };
        }

        // IsSubmitted is set only after the post completes, so a failed post leaves it false.
        await this.surveryService.PostAnswers(Survey);

        IsSubmitted = true;
    }

    /// <summary>
    /// Only stores what the caller passes; BuildUserMetadata reads these values when answers are
    /// posted.
    /// </summary>
    public void SetMetadata(string platform,
        string version,
        string manufacturer,
        string model,
        string idiom,
        string currentVersion,
        string currentBuild)
    {
        this.DevicePlatform = platform;
        this.DeviceVersion = version;
        this.DeviceManufacturer = manufacturer;
        this.DeviceModel = model;
        this.DeviceIdiom = idiom;
        this.AppVersion = currentVersion;
        this.AppBuild = currentBuild;
    }

    private string BuildUserMetadata()
    {
        // Builds seven newline-separated lines, such as "Version: 2.1 (45)", with no trailing
        // newline; the user's id, email and name are read from the injected user model at posting
        // time.
        var sb = new System.Text.StringBuilder($"AXID: {this.userModel.Axid}{Environment.NewLine}");
        sb.Append($"Email: {this.userModel.Email}{Environment.NewLine}");
        sb.Append($"Name: {this.userModel.FirstName} {this.userModel.LastName}{Environment.NewLine}");
        sb.Append($"OS: {DevicePlatform} {DeviceVersion}{Environment.NewLine}");
        sb.Append($"Device: {DeviceManufacturer} {DeviceModel}{Environment.NewLine}");
        sb.Append($"Device type: {DeviceIdiom}{Environment.NewLine}");
        sb.Append($"Version: {AppVersion} ({AppBuild})");
        return sb.ToString();
    }
}
