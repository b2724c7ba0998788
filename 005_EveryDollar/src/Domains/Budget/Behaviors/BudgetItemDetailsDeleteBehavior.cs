/*
 * Shows a separate activity indicator when the budget item's delete button raises its delete
 * event, and hides it again when the delete is cancelled. The indicator comes in through a
 * bindable property and must be bound before either event fires, or the handlers throw on null.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using Views.BudgetItem;

public class BudgetItemDetailsDeleteBehavior : Behavior<BudgetItemDeleteButton>
{
    public BudgetItemDeleteActivityIndicator DeleteActivityIndicator
    {
        get => (BudgetItemDeleteActivityIndicator?)this.GetValue(DeleteActivityIndicatorProperty)!;
        set => this.SetValue(DeleteActivityIndicatorProperty, value);
    }

    public static readonly BindableProperty DeleteActivityIndicatorProperty =
        BindableProperty.Create(
            nameof(DeleteActivityIndicator),
            typeof(BudgetItemDeleteActivityIndicator),
            typeof(BudgetItemDetailsDeleteBehavior),
            null,
            BindingMode.OneWay);

    /// <summary>
    /// Both handlers are subscribed on attach and removed on detach, so a detached behavior no
    /// longer reacts to the button.
    /// </summary>
    protected override void OnAttachedTo(BudgetItemDeleteButton bindable)
    {
        bindable.OnDelete += this.HandleOnDelete;
        bindable.OnCancelDelete += this.HandleCancelDelete;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(BudgetItemDeleteButton bindable)
    {
        bindable.OnDelete -= this.HandleOnDelete;
        bindable.OnCancelDelete -= this.HandleCancelDelete;
        base.OnDetachingFrom(bindable);
    }

    private void HandleOnDelete(object sender, EventArgs e)
    {
        this.DeleteActivityIndicator.IsVisible = true;
    }

    private void HandleCancelDelete(object sender, EventArgs e)
    {
        this.DeleteActivityIndicator.IsVisible = false;
    }
}
