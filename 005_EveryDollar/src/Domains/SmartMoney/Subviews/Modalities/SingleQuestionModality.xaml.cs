/*
 * Shows the prompt's single question. During setup it builds a view from the question, sets it to
 * start-aligned and puts it in the container. For binary and five-point scale question views, it
 * first sets their next-prompt command to the unit view model's SubmitAsync. The built view is
 * kept in a field so it can be disposed along with the modality.
 */
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class SingleQuestionModality : ModalityBaseView<ISingleQuestionPromptModel>
{
    private View? questionView;

    public SingleQuestionModality()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            (questionView as IDisposable)?.Dispose();
        }

        base.Dispose(disposing);
    }

    protected override async Task SetupAsync()
    {
        // With no prompt or question, this returns before base setup runs, and no view is built.
        if (Prompt?.Question is null)
        {
            return;
        }

        AddQuestion(Prompt.Question);

        await base.SetupAsync();
    }

    private void AddQuestion(IQuestionModel question)
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            questionView = question.ToView();

            if (questionView is not null)
            {
                // Check any subviews for special events we want to auto-submit on (clicks, selections, etc)
                AddAutoSubmitActionToRelevantViews();

                questionView.VerticalOptions = LayoutOptions.Start;
                QuestionContainerRef.Content = questionView;
            }
        });
    }

    private void AddAutoSubmitActionToRelevantViews()
    {
        // Without a unit view model, the question view's command is left as it was.
        if (UnitViewModel is not { } unitVM)
        {
            return;
        }

        if (questionView is BinaryQuestionView binaryQuestionView)
        {
            binaryQuestionView.GoToNextPromptCommand = unitVM.SubmitAsync;
        }

        // A view that is neither type gets no auto-submit command.
        if (questionView is FivePointScaleQuestionView fivePointScaleQuestionView)
        {
            fivePointScaleQuestionView.GoToNextPromptCommand = unitVM.SubmitAsync;
        }
    }
}
