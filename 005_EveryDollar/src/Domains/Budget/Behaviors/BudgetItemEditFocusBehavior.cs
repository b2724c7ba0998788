/*
 * Turns a label into a tap target for editing a budget item's planned amount. A tap runs the bound
 * command and raises Tapped. Then, if the label's view model allows editing, it opens the keyboard
 * on the bound entry and tracks an EntryFocused event.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using System.Windows.Input;
using CommunityToolkit.Maui.Core.Platform;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using ViewModels.Budget.BudgetItemCell;

public class BudgetItemEditFocusBehavior : Behavior<Label>
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand),
            typeof(BudgetItemEditFocusBehavior), null, BindingMode.OneWay);

    public static readonly BindableProperty EntryProperty = BindableProperty.Create(nameof(Entry), typeof(Entry),
        typeof(BudgetItemEditFocusBehavior), null, BindingMode.OneWay);

    /// <summary>
    /// Held from attach to detach so the tap handler can read the label's binding context. It is
    /// null while detached.
    /// </summary>
    private Label? label;
    private TapGestureRecognizer? tapGestureRecognizer;

    public event EventHandler<TappedEventArgs>? Tapped;

    public Entry? Entry
    {
        get => (Entry?)this.GetValue(EntryProperty)!;
        set => this.SetValue(EntryProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)this.GetValue(CommandProperty)!;
        set => this.SetValue(CommandProperty, value);
    }

    protected override void OnAttachedTo(Label bindable)
    {
        base.OnAttachedTo(bindable);
        this.label = bindable;

        this.tapGestureRecognizer = new();
        this.tapGestureRecognizer.Tapped += this.OnTapGesture;
        bindable.BindingContextChanged += this.BindableOnBindingContextChanged;

        bindable.GestureRecognizers.Add(this.tapGestureRecognizer);
    }

    /// <summary>
    /// Behaviors do not inherit the binding context of their attached element. The label's context
    /// is therefore copied here each time it changes, so the Command and Entry bindings resolve
    /// against the same view model as the label.
    /// </summary>
    private void BindableOnBindingContextChanged(object sender, EventArgs e)
    {
        this.BindingContext = ((BindableObject)sender).BindingContext;
    }

    protected override void OnDetachingFrom(Label bindable)
    {
        base.OnDetachingFrom(bindable);

        this.tapGestureRecognizer!.Tapped -= this.OnTapGesture;
        bindable.GestureRecognizers.Remove(this.tapGestureRecognizer);
        bindable.BindingContextChanged -= this.BindableOnBindingContextChanged;

        this.label = null;
    }

    private async void OnTapGesture(object? sender, TappedEventArgs e)
    {
        // The command runs with a null parameter, and Tapped fires only when a command exists and
        // can execute. The keyboard step below runs whether or not that check passed.
        if (this.Command is { } command && command.CanExecute(null))
        {
            command.Execute(null);
            this.Tapped?.Invoke(this, e);
        }

        if (this.label!.BindingContext is null)
        {
            return;
        }

        // The binding context must implement IEditableBudgetItemViewModel; any other type makes
        // this cast throw.
        if (!((IEditableBudgetItemViewModel)this.label.BindingContext).CanEdit)
        {
            return;
        }

        if (this.Entry is null)
        {
            return;
        }

        // The event is tracked only after the keyboard request completes, and only when an entry
        // is bound and the item can be edited.
        await this.Entry.ShowKeyboardAsync();
        new EntryFocused
        {
            Element = "BudgetItemPlannedAmount",
            Screen = "Budget"
        }.Track();
    }
}
