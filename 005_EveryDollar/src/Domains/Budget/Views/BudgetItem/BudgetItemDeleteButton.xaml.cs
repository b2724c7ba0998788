/*
 * Turns a bound budget item into a delete control. When the binding context becomes an item model,
 * it is replaced by a view model built from that item and the selected budget taken from the
 * service provider. That view model is disposed once the control is detached from its parent. The
 * generated command first turns away items the view model disallows, showing an alert chosen by
 * the item's type, and otherwise asks the user to confirm. After confirmation it raises OnDelete,
 * deletes through the view model and navigates one page back, but a split-transaction conflict
 * raises OnCancelDelete and shows an explanation instead.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemDeleteButton : EveryDollar.Shared.Controls.Buttons.LorrivikButton
{
    const string DoneAction = "Done";
    const string DeleteAction = "Delete";
    const string CancelAction = "Cancel";

    /// <summary>
    /// Set while a confirmed delete is being awaited, so a second confirmation returns early; the
    /// finally block clears it.
    /// </summary>
    bool isDeleting;
    BudgetItemDeleteViewModel? viewModel;

    public event EventHandler? OnDelete;
    public event EventHandler? OnCancelDelete;

    public BudgetItemDeleteButton()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IBudgetItemModel budgetItem)
        {
            IBudgetModel budget = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>().SelectedBudget;
            // The command and the XAML bindings share this one instance through the field and
            // BindingContext.
            BindingContext = viewModel = new BudgetItemDeleteViewModel(budget, budgetItem);
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        if (Parent is null)
        {
            viewModel?.Dispose();
        }
    }

    [RelayCommand]
    async Task DeleteBudgetItem(CancellationToken cancellationToken)
    {
        if (viewModel is null)
        {
            return;
        }

        if (!viewModel.IsDeletedAllowed)
        {
            // The first matching pattern wins, and any other item type gets the generic debt
            // message.
            AlertMessage alertMessage = viewModel.BudgetItem switch
            {
                DeletedSnowballDebtBudgetItemModel => AlertMessage.DebtAlreadyDeleted,
                SnowballDebtBudgetItemModel => AlertMessage.SnowballDebtNotDeletable,
                _ => AlertMessage.CantDeleteDebt
            };

            await Application.Current!.MainPage!.DisplayAlert(alertMessage, "OK");

            return;
        }

        if (await Application.Current!.MainPage!.DisplayAlert(viewModel.DeleteConfirmationTitle, viewModel.DeleteConfirmation, DeleteAction, CancelAction))
        {
            try
            {
                if (isDeleting)
                {
                    return;
                }

                isDeleting = true;

                // Raised before the await, so listeners are notified before the deletion finishes.
                OnDelete?.Invoke(this, EventArgs.Empty);
                await viewModel.DeleteAsync(cancellationToken);
            }
            catch (BudgetItemSplitTransactionException exception)
            {
                {
                    OnCancelDelete?.Invoke(this, EventArgs.Empty);

                    // A null message is replaced by an empty string, and the return skips the
                    // navigation back.
                    string? confirmationMessage = BudgetItemViewModelHelpers.GetDeleteSplitTransactionsConfirmation(exception.NumberOfSplitTransactions);

                    await Application.Current!.MainPage!.DisplayAlert($"Delete \"{viewModel.BudgetItemLabel}\"", confirmationMessage ?? "", DoneAction);

                    return;
                }
            }
            catch (BudgetItemNotInBudgetException)
            {
            }
            catch (Exception e)
            {
                e.LogException();
            }
            finally
            {
                isDeleting = false;
            }

            // Reached after a successful delete, a not-in-budget exception or any other logged
            // exception.
            await Shell.Current.GoToAsync("..");
        }
    }
}
