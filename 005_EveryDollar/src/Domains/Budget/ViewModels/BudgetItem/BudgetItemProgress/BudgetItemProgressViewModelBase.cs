/*
 * Keeps a progress view model in step with one budget item model by listening to the model's
 * PropertyChanged events from construction until Dispose. A change to the model's
 * SpentAmountProgress is copied into the local SpentAmountProgress through
 * TriggerProgressChangeAnimation. A change to Status raises a change notice for ProgressColor.
 * Every change with a property name is then passed to the overridable BudgetItemPropertyChanged
 * hook. Subclasses supply the color and the image.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public abstract class BudgetItemProgressViewModelBase : ObservableObject, IDisposable
{
    private bool disposed;
    /// <summary>
    /// Holds the value the view binds to. It changes only when TriggerProgressChangeAnimation
    /// copies it from the model, so a caller can also invoke that method directly to push the
    /// current value.
    /// </summary>
    private double spentAmountProgress;

    protected BudgetItemProgressViewModelBase(IBudgetItemModel budgetItem)
    {
        this.BudgetItem = budgetItem;
        this.BudgetItem.PropertyChanged += this.OnBudgetItemPropertyChanged;
    }

    public abstract RdsColors ProgressColor { get; }

    public double SpentAmountProgress
    {
        get => this.spentAmountProgress;
        private set => this.SetProperty(ref this.spentAmountProgress, value);
    }

    public abstract string ProgressImage { get; }

    protected IBudgetItemModel BudgetItem { get; }

    public void TriggerProgressChangeAnimation()
    {
        this.SpentAmountProgress = this.BudgetItem.SpentAmountProgress;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs after the built-in handling, for every property change that has a name. Subclasses
    /// override it to react to other model properties.
    /// </summary>
    protected virtual void BudgetItemPropertyChanged(string propertyName)
    {
        // NO OP
    }

    private void Dispose(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }

        if (disposing)
        {
            // Unsubscribing here lets the model stop calling into this view model once it is
            // disposed. The disposed flag makes a second Dispose call a no-op.
            this.BudgetItem.PropertyChanged -= this.OnBudgetItemPropertyChanged;
        }

        this.disposed = true;
    }

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetItemModel.SpentAmountProgress))
        {
            this.TriggerProgressChangeAnimation();
        }
        else if (e.PropertyName == nameof(IBudgetItemModel.Status))
        {
            this.OnPropertyChanged(nameof(this.ProgressColor));
        }

        // A change event with a null property name is not forwarded, because the hook's parameter
        // does not accept null.
        if (e.PropertyName != null)
        {
            this.BudgetItemPropertyChanged(e.PropertyName);
        }
    }
}
