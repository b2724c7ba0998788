/*
 * Wraps a question contract whose answer is one pick from a fixed list of inputs. The constructor
 * copies the inputs into an immutable Selections list, and setting Selection also raises a change
 * notice for IsAnswered.
 */
using System.Collections.Immutable;
using EveryDollar.Domains.SmartMoney.Exceptions;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class BinaryQuestionModel : QuestionModelBase, IBinaryQuestionModel
{
    private string? selection;

    public BinaryQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        // A null or empty input list throws InvalidQuestionException, so Selections always holds
        // at least one entry.
        if (questionContract.Inputs == null || !questionContract.Inputs.Any())
        {
            throw new InvalidQuestionException("A binary question must have at least one input");
        }

        this.Selections = questionContract.Inputs.ToImmutableList();
    }

    public IImmutableList<string> Selections { get; }

    public string? Selection
    {
        get => this.selection;
        set
        {
            // IsAnswered depends on Selection, so its notice is raised only when SetProperty
            // reports that the value actually changed.
            if (this.SetProperty(ref this.selection, value))
            {
                this.OnPropertyChanged(nameof(this.IsAnswered));
            }
        }
    }

    public override bool IsAnswered => this.Selection != null;
}
