/*
 * Shows a five-point scale question whose submit command stores the chosen value on the bound
 * question model, then awaits the next-prompt callback, all inside the shared error handler.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Shared.ErrorHandling;

public sealed partial class FivePointScaleQuestionView : QuestionBaseView
{
    public FivePointScaleQuestionView()
    {
        // Created before InitializeComponent so the get-only command already exists when the XAML
        // loads.
        this.SubmitCommand = new AsyncRelayCommand<string>(this.OnSubmit);
        this.InitializeComponent();
	}

    public Func<Task>? GoToNextPromptCommand { get; set; }

    public IAsyncRelayCommand<string> SubmitCommand { get; }

    private async Task OnSubmit(string? selection)
    {
        // A disposed view or a missing callback makes submission a silent no-op.
        if (this.isDisposed || this.GoToNextPromptCommand is null)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Any other binding context records nothing and does not advance.
            if (this.BindingContext is IFivePointScaleQuestionModel question)
            {
                question.Selection = selection;
                await this.GoToNextPromptCommand.Invoke();
            }
        });
    }
}
