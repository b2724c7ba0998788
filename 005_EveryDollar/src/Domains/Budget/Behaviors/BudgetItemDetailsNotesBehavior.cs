/*
 * Hides the add-transaction control while a budget item's notes field has focus and shows it again
 * when focus leaves. The control comes in through a bindable property.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using global::EveryDollar.Shared.Controls;
using Views.BudgetItem;

public class BudgetItemDetailsNotesBehavior : Behavior<BudgetItemNotesFrame>
{
    public static readonly BindableProperty AddTransactionButtonProperty =
        BindableProperty.Create(nameof(AddTransactionButton),
            typeof(AddTransactionFrame),
            typeof(BudgetItemDetailsTitleBehavior),
            null,
            BindingMode.OneWay);

    public AddTransactionFrame AddTransactionButton
    {
        get => (AddTransactionFrame?)this.GetValue(AddTransactionButtonProperty)!;
        set => this.SetValue(AddTransactionButtonProperty, value);
    }

    protected override void OnAttachedTo(BudgetItemNotesFrame notesFrame)
    {
        base.OnAttachedTo(notesFrame);
        notesFrame.NotesFocused += this.OnNotesFocused;
        notesFrame.NotesUnfocused += this.OnNotesUnfocused;
    }

    protected override void OnDetachingFrom(BudgetItemNotesFrame notesFrame)
    {
        base.OnDetachingFrom(notesFrame);
        notesFrame.NotesFocused -= this.OnNotesFocused;
        notesFrame.NotesUnfocused -= this.OnNotesUnfocused;
    }

    private void OnNotesUnfocused(object sender, FocusEventArgs e)
    {
        this.AddTransactionButton.IsVisible = true;
    }

    /// <summary>
    /// If AddTransactionButton is unbound, GetValue yields null and this throws. The property
    /// therefore has to be bound before the notes field can gain focus.
    /// </summary>
    private void OnNotesFocused(object sender, FocusEventArgs e)
    {
        this.AddTransactionButton.IsVisible = false;
    }
}
