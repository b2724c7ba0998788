/*
 * Percentage question holding a nullable decimal answer restored from an earlier taking, plus a
 * nullable minimum copied from the contract. Setting Percentage also refreshes IsAnswered.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class PercentageQuestionModel : QuestionModelBase, IPercentageQuestionModel
{
    private decimal? percentage;

    public PercentageQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        // A null contract minimum stays null; otherwise it is cast to decimal.
        MinValue = questionContract.MinValue == null ? null : (decimal?)questionContract.MinValue;
        PopulateWithPreviousTaking(questionContract);
    }

    private decimal? MinValue { get; }

    public decimal? Percentage
    {
        get => percentage;
        set
        {
            if (SetProperty(ref percentage, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    public override bool IsAnswered => Percentage.HasValue;

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        // Only double and decimal previous values are used; other types leave Percentage null.
        if (questionContract.MostRecentTakingValue == null) return;
        if (questionContract.MostRecentTakingValue is double d)
        {
            // Convert.ToDecimal throws OverflowException for NaN, infinity or out-of-range
            // doubles.
            Percentage = Convert.ToDecimal(d);
        }
        else if(questionContract.MostRecentTakingValue is decimal decimalNumber)
        {
            Percentage = decimalNumber;
        }
    }
}
