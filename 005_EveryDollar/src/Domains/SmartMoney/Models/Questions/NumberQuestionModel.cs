/*
 * Numeric question whose answer is a nullable decimal restored from an earlier taking. Setting
 * Number also refreshes IsAnswered.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class NumberQuestionModel : QuestionModelBase, INumberQuestionModel
{
    private decimal? number;

    public NumberQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        PopulateWithPreviousTaking(questionContract);
    }

    public decimal? Number
    {
        get => number;
        set
        {
            if (SetProperty(ref number, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    public override bool IsAnswered => Number.HasValue;

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        // Only double and decimal previous values are used; any other type leaves Number null.
        if (questionContract.MostRecentTakingValue == null) return;
        if (questionContract.MostRecentTakingValue is double d)
        {
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values outside
            // decimal's range.
            Number = Convert.ToDecimal(d);
        }
        else if(questionContract.MostRecentTakingValue is decimal decimalNumber)
        {
            Number = decimalNumber;
        }
    }
}
