/*
 * Offers string choices and a settable list of the selected ones.
 */
using EveryDollar.Shared.Controls.RadioSelection;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public interface IMultipleSelectionQuestionModel : IQuestionModel
{
    List<string> Selections { get; }
    List<string> Selected { get; set; }
}
