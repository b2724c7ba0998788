/*
 * Shows a prompt's questions as child views: setup converts the question list into views, adds
 * each to the question container, then runs the base setup, and disposal disposes those views that
 * implement IDisposable before the base dispose.
 */
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

public sealed partial class MultipleQuestionModality : ModalityBaseView<IMultipleQuestionPromptModel> {
    /// <summary>
    /// Starts empty, so disposing before setup has nothing to dispose.
    /// </summary>
    private List<View> questionViews = new();
    
    public MultipleQuestionModality() {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        questionViews.ForEach(view => {
            if (view is IDisposable disposableView) {
                disposableView.Dispose();
            }
        });
        
        base.Dispose(disposing);
    }

    protected override async Task SetupAsync() {
        // With no prompt or no question list, the base setup is skipped as well.
        if (Prompt?.Questions == null) {
            return;
        }
        
        AddQuestions(Prompt.Questions);
        await base.SetupAsync();
    }

    private void AddQuestions(IReadOnlyCollection<IQuestionModel> questions) {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() => {
            questionViews = questions.ToViews();
            questionViews.ForEach(view => QuestionContainerRef.Add(view));
        });
    }
}
