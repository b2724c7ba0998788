/*
 * Wraps a bound budget item model in the progress view model that matches its kind, rebinds the
 * card to that view model, and starts its progress animation after a short pause. Disposing the
 * card disposes the current view model, once.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.Donut;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemProgressFrame : LorrivikCard, IDisposable
{
    BudgetItemProgressViewModelBase viewModel;
    bool disposed;

    #region IgnoreSafeArea

    public static readonly BindableProperty IgnoreSafeAreaProperty =
        BindableProperty.Create(nameof(IgnoreSafeArea), typeof(bool), typeof(BudgetItemProgressFrame),
            true, BindingMode.OneWay, propertyChanged: (bindable, _, newValue) =>
            {
                _ = (bool)newValue;
            });

    public bool IgnoreSafeArea
    {
        get => (bool)GetValue(IgnoreSafeAreaProperty);
        set => SetValue(IgnoreSafeAreaProperty, value);
    }

    #endregion
        
    public BudgetItemProgressFrame()
    {
        InitializeComponent();
    }

    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        
        // Any other context, including null, returns here and leaves the current view model as it
        // is.
        if (BindingContext is not IBudgetItemModel model)
            return;

        // Arms are tried in order, so a model that implements several of these interfaces gets the
        // first match. Unsupported types throw, and because the method is async void no caller
        // receives the exception as a Task.
        BudgetItemProgressViewModelBase tempViewModel = model switch
        {
            IIncomeBudgetItemModel income => new IncomeBudgetItemProgressViewModel(income),
            IExpenseBudgetItemModel expense => new ExpenseBudgetItemProgressViewModel(expense),
            IGoalBudgetItemModel goal => new GoalBudgetItemProgressViewModel(goal),
            ISinkingFundBudgetItemModel sinkingFund => new SinkingFundBudgetItemProgressViewModel(sinkingFund),
            ISnowballDebtBudgetItemModel snowballDebt => new SnowballDebtBudgetItemProgressViewModel(snowballDebt),
            ILegacyDebtBudgetItemModel legacyDebt => new LegacyDebtBudgetItemProgressViewModel(legacyDebt),
            IDeletedSnowballDebtBudgetItemModel deletedSnowballDebt => new DeletedSnowballDebtBudgetItemProgressViewModel(deletedSnowballDebt),
            _ => throw new ArgumentOutOfRangeException(nameof(BindingContext), BindingContext, "The BindingContext provided is not supported.")
        };

        // Assigning the binding context raises this method again with the view model as the
        // context.
        BindingContext = this.viewModel = tempViewModel;
        // Awaits 50 ms so the method returns to its caller before the animation is triggered.
        await Task.Delay(50);
        viewModel.TriggerProgressChangeAnimation();
    }
    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeat calls do nothing, and viewModel is still null if no model was
    /// ever bound.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (disposed)
            return;

        if (disposing)
            viewModel?.Dispose();

        disposed = true;
    }
}
