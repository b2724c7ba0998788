/*
 * Holds a currency answer as a nullable decimal.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface ICurrencyQuestionModel : IQuestionModel
{
    decimal? Currency { get; set; }
}
