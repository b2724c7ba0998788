/*
 * Ties the title row of a budget item's details to two companion controls. While the
 * planned-amount entry has focus, the left-to-budget keyboard bar is shown and the add-transaction
 * control is hidden. The bar receives each new planned amount as the grid reports it. Focus on the
 * name entry hides only the add-transaction control. Both companions are bindable properties and
 * must be set before the grid raises any of these events.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using Events;
using global::EveryDollar.Shared.Controls;
using Views.BudgetItem;

public class BudgetItemDetailsTitleBehavior : Behavior<BudgetItemTitleGrid>
{
    public static readonly BindableProperty AddTransactionButtonProperty =
        BindableProperty.Create(nameof(AddTransactionButton), typeof(AddTransactionFrame),
            typeof(BudgetItemDetailsTitleBehavior), null, BindingMode.OneWay);

    public static readonly BindableProperty KeyboardBarProperty =
        BindableProperty.Create(nameof(KeyboardBar), typeof(BudgetItemLeftToBudgetKeyboardBar),
            typeof(BudgetItemDetailsTitleBehavior), null, BindingMode.OneWay);

    public AddTransactionFrame AddTransactionButton
    {
        get => (AddTransactionFrame?)this.GetValue(AddTransactionButtonProperty)!;
        set => this.SetValue(AddTransactionButtonProperty, value);
    }

    public BudgetItemLeftToBudgetKeyboardBar KeyboardBar
    {
        get => (BudgetItemLeftToBudgetKeyboardBar?)this.GetValue(KeyboardBarProperty)!;
        set => this.SetValue(KeyboardBarProperty, value);
    }

    /// <summary>
    /// Five grid events are subscribed here and the same five are removed in OnDetachingFrom.
    /// Adding an event to one method without the other leaves a handler attached to the grid after
    /// detach.
    /// </summary>
    protected override void OnAttachedTo(BudgetItemTitleGrid titleGrid)
    {
        base.OnAttachedTo(titleGrid);
        titleGrid.PlannedAmountChanged += this.OnPlannedAmountChanged;
        titleGrid.PlannedAmountEntryFocused += this.OnPlannedAmountFocused;
        titleGrid.PlannedAmountEntryUnfocused += this.OnPlannedAmountUnfocused;
        titleGrid.NameEntryFocused += this.OnNameEntryFocused;
        titleGrid.NameEntryUnfocused += this.OnNameEntryUnfocused;
    }

    protected override void OnDetachingFrom(BudgetItemTitleGrid titleGrid)
    {
        base.OnDetachingFrom(titleGrid);
        titleGrid.PlannedAmountChanged -= this.OnPlannedAmountChanged;
        titleGrid.PlannedAmountEntryFocused -= this.OnPlannedAmountFocused;
        titleGrid.PlannedAmountEntryUnfocused -= this.OnPlannedAmountUnfocused;
        titleGrid.NameEntryFocused -= this.OnNameEntryFocused;
        titleGrid.NameEntryUnfocused -= this.OnNameEntryUnfocused;
    }

    /// <summary>
    /// Copies the amount carried by the event onto the keyboard bar, so the bar reflects each edit
    /// as the grid reports it.
    /// </summary>
    private void OnPlannedAmountChanged(object sender, PlannedAmountEditEventArgs e)
    {
        this.KeyboardBar.CurrentAmountPlanned = e.PlannedAmount;
    }

    private void OnPlannedAmountFocused(object sender, FocusEventArgs e)
    {
        this.KeyboardBar.IsVisible = true;
        this.AddTransactionButton.IsVisible = false;
    }

    /// <summary>
    /// Reverses both changes made on focus: the bar is hidden and the add-transaction control is
    /// shown again.
    /// </summary>
    private void OnPlannedAmountUnfocused(object sender, FocusEventArgs e)
    {
        this.KeyboardBar.IsVisible = false;
        this.AddTransactionButton.IsVisible = true;
    }

    /// <summary>
    /// Name focus changes only the add-transaction control. The keyboard bar keeps whatever
    /// visibility the planned-amount handlers last gave it.
    /// </summary>
    private void OnNameEntryFocused(object sender, FocusEventArgs e)
    {
        this.AddTransactionButton.IsVisible = false;
    }

    private void OnNameEntryUnfocused(object sender, FocusEventArgs e)
    {
        this.AddTransactionButton.IsVisible = true;
    }
}
