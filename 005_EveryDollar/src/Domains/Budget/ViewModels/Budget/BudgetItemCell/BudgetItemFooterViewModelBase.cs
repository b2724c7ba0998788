/*
 * Drives the add-item row at the foot of a budget group: BeginEditing clears the inputs and opens
 * entry, and EndEditingAsync closes it and, when a label was typed, creates the item through the
 * create model. IsEntryEnabled combines IsEditing and IsSaving, so both setters re-raise it. A
 * create conflict is shown to the user as a bottom sheet and editing ends normally; any other
 * failure is logged and rethrown as a BudgetItemCreateException with code 500.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Navigation;
using System.Threading;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

using Lorrivik.Logging.Loggers.Mobile;

public abstract class BudgetItemFooterViewModelBase : ObservableObject, IBudgetItemFooterViewModel, IDisposable
{
    private ICreateBudgetItemModel createBudgetItemModel;
    private INavigationService navigationService;

    private bool disposed;
    private string label;
    private decimal? amount;
    private bool isEditing;
    private bool isSaving;

    protected BudgetItemFooterViewModelBase(
        ICreateBudgetItemModel createBudgetItemModel,
        INavigationService navigationService)
    {
        this.createBudgetItemModel = createBudgetItemModel;
        this.navigationService = navigationService;

        this.GroupName = this.createBudgetItemModel.GroupName;
        this.GroupOrder = this.createBudgetItemModel.GroupOrder;
    }

    /// <summary>
    /// A constant name, so every footer of every subclass reports the same Id.
    /// </summary>
    public string Id => nameof(BudgetItemFooterViewModelBase);

    public string GroupName { get; }

    /// <summary>
    /// Ten below int.MaxValue, which places it before the ad cell's int.MaxValue in an ascending
    /// sort.
    /// </summary>
    public int SortOrder => int.MaxValue - 10;

    public int GroupOrder { get; }

    public string Label
    {
        get => this.label;
        set => this.SetProperty(ref this.label, value);
    }

    public decimal? Amount
    {
        get => this.amount;
        set => this.SetProperty(ref this.amount, value);
    }

    public bool IsEditing
    {
        get => this.isEditing;
        set
        {
            if (this.SetProperty(ref this.isEditing, value))
            {
                this.OnPropertyChanged(nameof(this.IsEntryEnabled));
            }
        }
    }

    public bool IsSaving
    {
        get => this.isSaving;
        set
        {
            if (this.SetProperty(ref this.isSaving, value))
            {
                this.OnPropertyChanged(nameof(this.IsEntryEnabled));
            }
        }
    }

    /// <summary>
    /// True only while editing and not saving, e.g. false during the create call even though
    /// editing has started.
    /// </summary>
    public bool IsEntryEnabled => !IsSaving && IsEditing;

    public abstract string AddLabel { get; }

    public void BeginEditing()
    {
        this.Label = null;
        this.Amount = null;
        this.IsEditing = true;
        // Goes through the property, so IsEntryEnabled is notified when IsSaving changes.
        this.IsSaving = false;
    }

    public async Task EndEditingAsync(CancellationToken cancellationToken)
    {
        // The field is cleared without notifying; IsEditing is announced only after the create
        // attempt finishes, or in the failure path before the rethrow.
        this.isEditing = false;

        // A null or empty label skips creation and just closes the entry; the IsSaving check stops
        // a second call from starting another create while one is running.
        if (!string.IsNullOrEmpty(this.label) && !this.IsSaving)
        {
            this.IsSaving = true;

            try
            {
                // A null Amount is sent as 0, e.g. a label with no amount typed creates the item
                // at 0.00.
                await this.createBudgetItemModel.CreateBudgetItemAsync(
                    this.label,
                    this.Amount ?? 0m,
                    cancellationToken);
            }
            catch (BudgetItemCreateException createException)
            {
                // Only the two label-conflict codes have text; any other code shows the sheet with
                // an empty header and subheader.
                string header = createException.ErrorCode switch
                {
                    BudgetItemErrorCode.ItemLabelConflictOtherMonth =>
                        "Sorry! This item name is already being used in a previous or future budget as a different item type.",
                    BudgetItemErrorCode.ItemLabelConflictTargetMonth =>
                        "Sorry! This budget item name is already being used in your selected budget.",
                    _ => string.Empty
                };

                string subHeader = createException.ErrorCode switch
                {
                    BudgetItemErrorCode.ItemLabelConflictOtherMonth =>
                        "If you want to use this name again, you'll need to add it as the same item type as before.",
                    BudgetItemErrorCode.ItemLabelConflictTargetMonth =>
                        "Try a different name, then you'll be all set.",
                    _ => string.Empty
                };

                // After the sheet is dismissed, execution falls through to close the entry and
                // clear the inputs like a success.
                await this.navigationService.ShowBottomSheetModalAsync(options => options
                                                                                 .WithSecondIcon("warning")
                                                                                 .WithHeader(header)
                                                                                 .WithSubHeader(subHeader)
                                                                                 .WithActionText("Got It"));
            }
            catch (Exception exception)
            {
                exception.LogException();
                // Any other failure is logged and rethrown as a create exception with code 500,
                // after the editing and saving state is reset.
                this.OnPropertyChanged(nameof(this.IsEditing));
                this.IsSaving = false;
                throw new BudgetItemCreateException(500, exception.Message);
            }
        }

        // Reached after success, an empty label or a handled conflict; in each case the typed
        // label and amount are cleared.
        this.OnPropertyChanged(nameof(this.IsEditing));

        this.Label = null;
        this.Amount = null;
        this.IsSaving = false;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }

        this.disposed = true;
    }
}
