/*
 * Binds the unit view model's single-question prompt to the embedded question view, then runs the
 * base setup.
 */
using Microsoft.Maui.Controls.Xaml;
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class BinaryModality : ModalityBaseView<ISingleQuestionPromptModel>
{
    public BinaryModality()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The child question view is released only on explicit disposal, before base cleanup.
            QuestionViewRef.Dispose();
        }

        base.Dispose(disposing);
    }

    protected override async Task SetupAsync()
    {
        // When UnitViewModel is null or its prompt is another type, wiring is skipped but base
        // setup still runs.
        if (UnitViewModel?.Prompt is ISingleQuestionPromptModel prompt)
        {
            QuestionViewRef.BindingContext = prompt.Question;
            // Advancing past the question calls the view model's submit.
            QuestionViewRef.GoToNextPromptCommand = UnitViewModel.SubmitAsync;
        }

        await base.SetupAsync();
    }
}
