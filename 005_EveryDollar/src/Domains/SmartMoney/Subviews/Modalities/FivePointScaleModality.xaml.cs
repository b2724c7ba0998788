/*
 * Presents a single-question prompt: setup binds the prompt's question to the embedded question
 * view and wires its advance command to the unit's submit, and disposal releases that view.
 */
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

public sealed partial class FivePointScaleModality : ModalityBaseView<ISingleQuestionPromptModel>
{
    public FivePointScaleModality()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The child view is released only on explicit disposal, before the base cleans up.
        if (disposing) QuestionViewRef.Dispose();

        base.Dispose(disposing);
    }

    protected override async Task SetupAsync()
    {
        // A null view model or other prompt type skips binding, but base setup still runs.
        if (UnitViewModel?.Prompt is ISingleQuestionPromptModel singleQuestionPromptModel)
        {
            QuestionViewRef.BindingContext = singleQuestionPromptModel.Question;
            QuestionViewRef.GoToNextPromptCommand = UnitViewModel.SubmitAsync;
        }

        await base.SetupAsync();
    }
}
