/*
 * Shows a budget item's activity list and handles taps on its entries. When the bound context is a
 * budget item model, the frame swaps it for an activity view model it keeps for disposal. Tapping
 * an allocation entry highlights it, opens its transaction's edit page through Shell, then
 * restores the colour.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Templates.BudgetItemActivity;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Syncfusion.Maui.ListView;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemActivityFrame : IDisposable
{
    private BudgetItemActivityViewModel? viewModel;

    public BudgetItemActivityFrame()
    {
        // Built before InitializeComponent so bindings set up while loading XAML already find the
        // command.
        ActivityTappedCommand = new AsyncRelayCommand<ItemTappedEventArgs>(NavigateToActivityItem);
        InitializeComponent();
    }

    public IAsyncRelayCommand ActivityTappedCommand { get; }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IBudgetItemModel budgetItemModel)
        {
            // The view model is kept for Dispose; assigning BindingContext re-enters this
            // override.
            BindingContext = viewModel = new BudgetItemActivityViewModel(budgetItemModel);
        }

        ActivityList.FooterTemplate = new BudgetItemActivityFooterTemplateSelector();
    }

    private static async Task NavigateToActivityItem(ItemTappedEventArgs arg)
    {
        var dataItem = arg?.DataItem;

        if (dataItem is BudgetItemActivityAllocationViewModel allocationViewModel)
        {
            // Provide visual feedback when clicked
            allocationViewModel.BackgroundColor = RdsColors.blue500;
            // The short delay lets the highlight render before navigation begins.
            await Task.Delay(50);

            await NavigateToTransaction(allocationViewModel.TransactionId);

            // Reset back to normal
            allocationViewModel.BackgroundColor = RdsColors.grey5;
        }
    }

    private static async Task NavigateToTransaction(object transactionId)
    {
        // Any navigation exception is swallowed, so the entry still returns to its normal
        // background.
        try
        {
            await Shell.Current.GoToAsync($"EditTransactionPage?TransactionId={transactionId}");
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        // Null when the context was never a budget item model.
        viewModel?.Dispose();
        GC.SuppressFinalize(this);
    }
}
