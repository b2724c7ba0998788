/*
 * Holds a percentage answer as a nullable decimal.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface IPercentageQuestionModel : IQuestionModel
{
    decimal? Percentage { get; set; }
}
