using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Maui.Controls;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Profile.Pages;

/// <summary>
/// App Feedback
/// </summary>
public partial class FeedbackPage
{
    /// <summary>Gets an <see cref="global::System.Windows.Input.ICommand"/> instance wrapping <see cref="OnCloseModalTappedAsync"/>.</summary>
    [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.0.0.0")]
    [ExcludeFromCodeCoverage]
    public global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand CloseModalTappedCommand => closeModalTappedCommand ?? (closeModalTappedCommand = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand(new global::System.Func<global::System.Threading.Tasks.Task>(OnCloseModalTappedAsync)));

    private static (bool, bool) GetIsSubmitted(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.IsSubmitted, true) : default; }
    private static void SetIsSubmitted(FeedbackPageViewModel? viewModel, bool value) { var model = viewModel; if (model is not null) model.IsSubmitted = value; }
    private static object GetIsSubmittedSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (double, bool) GetRatingTextOpacity(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.RatingTextOpacity, true) : default; }
    private static void SetRatingTextOpacity(FeedbackPageViewModel? viewModel, double value) { var model = viewModel; if (model is not null) model.RatingTextOpacity = value; }
    private static object GetRatingTextOpacitySource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (string, bool) GetRatingText(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.RatingText, true) : default; }
    private static void SetRatingText(FeedbackPageViewModel? viewModel, string value) { var model = viewModel; if (model is not null) model.RatingText = value ?? default!; }
    private static object GetRatingTextSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (bool, bool) GetHasAppRating(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.HasAppRating, true) : default; }
    private static object GetHasAppRatingSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (bool, bool) GetIsSubmittedForResponse(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.IsSubmitted, true) : default; }
    private static void SetIsSubmittedForResponse(FeedbackPageViewModel? viewModel, bool value) { var model = viewModel; if (model is not null) model.IsSubmitted = value; }
    private static object GetIsSubmittedForResponseSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (string, bool) GetSubmissionResponseHeader(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.SubmissionResponseHeader, true) : default; }
    private static void SetSubmissionResponseHeader(FeedbackPageViewModel? viewModel, string value) { var model = viewModel; if (model is not null) model.SubmissionResponseHeader = value ?? default!; }
    private static object GetSubmissionResponseHeaderSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (string, bool) GetSubmissionResponseSubtext(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.SubmissionResponseSubtext, true) : default; }
    private static void SetSubmissionResponseSubtext(FeedbackPageViewModel? viewModel, string value) { var model = viewModel; if (model is not null) model.SubmissionResponseSubtext = value ?? default!; }
    private static object GetSubmissionResponseSubtextSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
    private static (bool, bool) GetShowHelpCenterButton(FeedbackPageViewModel? viewModel) { var model = viewModel; return model is not null ? (model.ShowHelpCenterButton, true) : default; }
    private static object GetShowHelpCenterButtonSource(FeedbackPageViewModel? viewModel) { return viewModel!; }
}
