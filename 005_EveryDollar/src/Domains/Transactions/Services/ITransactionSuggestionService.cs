/*
 * Gives a suggestion for a merchant name, and raises an event when its suggestions are
 * invalidated.
 */
using EveryDollar.Common.Budget;

namespace EveryDollar.Domains.Transactions.Services;

public interface ITransactionSuggestionService
{
    event EventHandler SuggestionsInvalidated;

    Suggestion GetSuggestion(string merchant);
}
