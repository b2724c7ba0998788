/*
 * Holds a phone number answer as a settable string.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public interface IPhoneNumberQuestionModel : IQuestionModel
{
    string PhoneNumber { get; set; }
}
