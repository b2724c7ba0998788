/*
 * Holds an editable copy of a budget item's note and writes it back to the model when SaveNote is
 * called.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemNotesViewModel : ObservableObject, IDisposable
{
	private readonly IBudgetItemModel budgetItem;
	private string? note;

	public BudgetItemNotesViewModel(IBudgetItemModel budgetItem)
	{
		this.budgetItem = budgetItem;

		note = this.budgetItem.Note;
	}

	public string? Note
	{
		get => note;
		set => SetProperty(ref note, value);
	}

	public void SaveNote()
	{
		// Trailing whitespace is trimmed before comparing, so "abc  " matches a stored "abc" and
		// nothing is written; a null note stays null.
		Note = Note?.TrimEnd();

		if (Note != budgetItem.Note)
		{
			budgetItem.Note = Note;
		}
	}

	public void Dispose()
	{
		GC.SuppressFinalize(this);
	}
}
