/*
 * Shows a budget item's favorite toggle: a bound budget item model is replaced by a favorite view
 * model that wraps it, and the toggle handler tracks an event carrying the switch's new value.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemFavoriteGrid
{
    public BudgetItemFavoriteGrid()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Assigning BindingContext here raises this override again with the new view model.
        if (BindingContext is IBudgetItemModel budgetItemModel)
            BindingContext = new BudgetItemFavoriteViewModel(budgetItemModel);
    }

    private void OnFavoriteToggled(object sender, ToggledEventArgs e)
    {
        // Only records the event; the handler changes no model state.
        new ElementToggled
        {
            Element = "BudgetItemDetailFavorite", Screen = "BudgetItemDetails", Value = e.Value
        }.Track();
    }
}
