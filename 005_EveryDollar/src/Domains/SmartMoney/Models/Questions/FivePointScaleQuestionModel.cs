/*
 * Wraps a question contract answered by picking one of its inputs, kept in their original order in
 * an immutable Selections list. Selection holds the pick as a string, and IsAnswered turns true
 * once it is non-null.
 */
using System.Collections.Immutable;
using EveryDollar.Domains.SmartMoney.Exceptions;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class FivePointScaleQuestionModel : QuestionModelBase, IFivePointScaleQuestionModel
{
    private string? selection;

    public FivePointScaleQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        // Null or empty inputs throw InvalidQuestionException, so a built model always has at
        // least one option to offer.
        if (questionContract.Inputs == null || !questionContract.Inputs.Any())
        {
            throw new InvalidQuestionException("A five point scale question must have at least one input");
        }

        this.Selections = questionContract.Inputs.ToImmutableList();
    }

    public IImmutableList<string> Selections { get; }

    public string? Selection
    {
        get => this.selection;
        set
        {
            if (this.SetProperty(ref this.selection, value))
            {
                this.OnPropertyChanged(nameof(this.IsAnswered));
            }
        }
    }

    public override bool IsAnswered => this.Selection != null;
}
