/*
 * Shows and edits a budget item's note inside a card: a bound budget item model is swapped for a
 * notes view model built from it. Focus raises NotesFocused, stops editor auto-sizing and tracks
 * an EntryFocused event; unfocus raises NotesUnfocused, saves the note and restores auto-sizing.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemNotesFrame : LorrivikCard
{
    public event EventHandler<FocusEventArgs> NotesFocused;
    public event EventHandler<FocusEventArgs> NotesUnfocused;

    BudgetItemNotesViewModel viewModel;

    public BudgetItemNotesFrame()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IBudgetItemModel budgetItemModel)
        {
            // Setting BindingContext here re-enters this method with the view model, which takes
            // no further branch unless it is itself an IBudgetItemModel.
            BindingContext = this.viewModel = new BudgetItemNotesViewModel(budgetItemModel);
        }
    }

    void OnNoteEditorFocused(object sender, FocusEventArgs e)
    {
        this.NotesFocused?.Invoke(this, e);
        
        NotesEditor.AutoSize = EditorAutoSizeOption.Disabled;

        new EntryFocused
        {
            Element = "BudgetItemNote",
            Screen = "BudgetItemDetails"
        }.Track();
    }

    void OnNoteEditorUnfocused(object sender, FocusEventArgs e)
    {
        this.NotesUnfocused?.Invoke(this, e);
        
        // Saving happens on every unfocus, after listeners are notified.
        viewModel.SaveNote();
        
        NotesEditor.AutoSize = EditorAutoSizeOption.TextChanges;
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        if (Parent is null)
        {
            // The null check covers cards never bound to a budget item model.
            viewModel?.Dispose();
        }
    }
}
