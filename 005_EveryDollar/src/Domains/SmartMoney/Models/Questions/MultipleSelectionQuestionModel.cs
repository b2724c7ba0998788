/*
 * Multi-choice question whose options come from the contract inputs and whose answer is a list of
 * chosen labels. The constructor rejects a question with no inputs, copies the inputs as options,
 * then preselects earlier answers that are still offered. IsAnswered is true once the selected
 * list is non-null and non-empty.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using EveryDollar.Domains.SmartMoney.Exceptions;
using Microsoft.IdentityModel.Tokens;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public partial class MultipleSelectionQuestionModel : QuestionModelBase, IMultipleSelectionQuestionModel
{
    private List<string> selected = new();

    public MultipleSelectionQuestionModel(QuestionContract questionContract)
        : base(questionContract)
    {
        // Null or empty inputs throw InvalidQuestionException before any options are built.
        if (questionContract.Inputs is null || !questionContract.Inputs.Any())
            throw new InvalidQuestionException("A multiple selection question must have at least one input");

        Selections = questionContract.Inputs.ToList();

        PopulateWithPreviousTaking(questionContract);
    }

    public List<string> Selections { get; }

    public List<string> Selected
    {
        get => selected;
        set
        {
            // Only assigning a new list raises notifications; adding to the existing list changes
            // IsAnswered without a PropertyChanged event.
            if (SetProperty(ref selected, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    public override bool IsAnswered => !Selected.IsNullOrEmpty();

    /// <summary>
    /// Null labels and labels not among Selections are rejected.
    /// </summary>
    private bool IsValidForSelections(string? value) => value is not null && Selections.Contains(value);

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        // The earlier answer is a list of labels; only those still offered are preselected.
        if (questionContract.MostRecentTakingValue is not IEnumerable<object> previousSelections) return;

        // For inputs A and B and a previous list of B and C, Selected becomes just B.
        Selected = previousSelections.Select(s => s?.ToString()).Where(IsValidForSelections).ToList();
    }
}
