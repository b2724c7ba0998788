/*
 * Holds a money answer to a question contract, seeded in the constructor from the contract's most
 * recent taking value, and reports IsAnswered once Currency holds a value.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class CurrencyQuestionModel : QuestionModelBase, ICurrencyQuestionModel
{
    private decimal? currency;

    public CurrencyQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        this.PopulateWithPreviousTaking(questionContract);
    }

    public decimal? Currency
    {
        get => this.currency;
        set
        {
            // IsAnswered is computed from Currency, so its change notice is raised only when
            // SetProperty reports a real change.
            if (this.SetProperty(ref this.currency, value))
            {
                this.OnPropertyChanged(nameof(this.IsAnswered));
            }
        }
    }

    public override bool IsAnswered => this.Currency.HasValue;

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        if (questionContract.MostRecentTakingValue == null)
        {
            return;
        }

        // A double such as 1234.5 becomes 1234.5m through Convert.ToDecimal, a decimal is used as
        // is, and any other type leaves Currency null.
        if (questionContract.MostRecentTakingValue is double dec)
        {
            this.Currency = Convert.ToDecimal(dec);
            return;
        }

        if (questionContract.MostRecentTakingValue is decimal amount)
        {
            this.Currency = amount;
        }
    }
}
