/*
 * Holds a freeform text answer as a settable string.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface IFreeformTextQuestionModel : IQuestionModel
{
    string Text { get; set; }
}
