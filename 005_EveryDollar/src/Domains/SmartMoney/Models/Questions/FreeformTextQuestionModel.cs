/*
 * Free-text question whose answer is a nullable string restored from an earlier taking. Setting
 * Text also refreshes IsAnswered for bound views.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class FreeformTextQuestionModel : QuestionModelBase, IFreeformTextQuestionModel
{
    private string? text;

    public FreeformTextQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        PopulateWithPreviousTaking(questionContract);
    }

    public string? Text
    {
        get => text;
        set
        {
            if (SetProperty(ref text, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    /// <summary>
    /// An empty string still counts as answered; only null does not.
    /// </summary>
    public override bool IsAnswered => Text is not null;

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        // Non-string or empty previous values are ignored, leaving Text null.
        if (string.IsNullOrEmpty((questionContract.MostRecentTakingValue as string))) return;
        
        Text = (questionContract.MostRecentTakingValue as string);
    }
}
