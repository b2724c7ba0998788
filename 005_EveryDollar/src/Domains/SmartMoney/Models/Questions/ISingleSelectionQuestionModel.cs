/*
 * Offers radio button options with one nullable selected option.
 */
using EveryDollar.Shared.Controls.RadioSelection;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface ISingleSelectionQuestionModel : IQuestionModel
{
    List<RadioButtonOption> Selections { get; }
    RadioButtonOption? Selection { get; set; }
}
