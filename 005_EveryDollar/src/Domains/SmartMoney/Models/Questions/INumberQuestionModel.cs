/*
 * Holds a numeric answer as a nullable decimal.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface INumberQuestionModel : IQuestionModel
{
    decimal? Number { get; set; }
}
