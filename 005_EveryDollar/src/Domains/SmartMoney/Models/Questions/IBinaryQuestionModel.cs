/*
 * Offers an immutable list of choices with one selected string.
 */
using System.Collections.Immutable;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface IBinaryQuestionModel : IQuestionModel
{
    IImmutableList<string> Selections { get; }
    string Selection { get; set; }
}
