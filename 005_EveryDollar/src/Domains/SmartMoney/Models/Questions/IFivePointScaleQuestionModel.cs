/*
 * Offers an immutable list of five-point scale choices with one selected string.
 */
using System.Collections.Immutable;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public interface IFivePointScaleQuestionModel : IQuestionModel
{
    IImmutableList<string> Selections { get; }
    string Selection { get; set; }
}
