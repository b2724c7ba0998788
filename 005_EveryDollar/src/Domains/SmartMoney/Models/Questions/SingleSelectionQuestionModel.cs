/*
 * Single-choice question that turns each contract input into a radio option and keeps one chosen
 * option. The constructor rejects empty inputs, builds the options and then restores an earlier
 * answer by matching text. IsAnswered is true once an option is selected.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Shared.Controls.RadioSelection;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class SingleSelectionQuestionModel : QuestionModelBase, ISingleSelectionQuestionModel
{
    private readonly List<RadioButtonOption> selections;
    private RadioButtonOption selection;

    public SingleSelectionQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        // Null or empty inputs throw InvalidQuestionException.
        if (questionContract.Inputs is null || !questionContract.Inputs.Any())
            throw new InvalidQuestionException("A single selection question must have at least one input");

        // Each input becomes a radio option holding a single Span whose text is the input.
        selections = questionContract.Inputs?.Select(i => new RadioButtonOption(new List<Span> { new Span { Text = i } }))?.ToList() ?? new List<RadioButtonOption>();

        PopulateWithPreviousTaking(questionContract);
    }

    public List<RadioButtonOption> Selections => selections;

    public RadioButtonOption Selection
    {
        get => selection;
        set
        {
            if (SetProperty(ref selection, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    public override bool IsAnswered => Selection != null;

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        // Only a non-empty string from an earlier taking is matched; anything else leaves
        // Selection unset.
        if (string.IsNullOrEmpty((questionContract.MostRecentTakingValue as string))) return;

        // Compares each option's ToString() with the earlier value ignoring case, so an option
        // whose ToString() returns Yes matches an earlier yes.
        var mostRecentTakingSelection = Selections.FirstOrDefault
        (
            s => string.Equals
                (
                    s.ToString(),
                    (questionContract.MostRecentTakingValue as string),
                    StringComparison.OrdinalIgnoreCase
                )
        );

        // If no option matches, the question stays unanswered.
        if (mostRecentTakingSelection is not null)
            Selection = mostRecentTakingSelection;
    }
}
