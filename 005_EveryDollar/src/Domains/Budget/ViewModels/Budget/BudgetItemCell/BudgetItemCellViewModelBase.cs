/*
 * Turns one budget item model into a list-cell view model whose Amount, Progress, colors and edit
 * permission follow the shared planned, spent or remaining view state. The constructor subscribes
 * to both the item model and the view-state view model, then runs OnBudgetViewStateChanged once so
 * the cell starts filled in. Change notifications from both sources go through one table of
 * property names to actions. Editing runs from EditCommand, which sets IsEditing, to
 * EditingCompleteCommand, which saves Amount as the planned amount when it differs. Subclasses
 * adjust colors, the spent figure and CanDelete through virtual members.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

using Lorrivik.Logging.Loggers.Mobile;

public abstract class BudgetItemCellViewModelBase : ObservableObject, IEditableBudgetItemViewModel, IBudgetItemCellViewModel, IDisposable, ISwipeableViewModel
{
    private readonly IBudgetViewStateViewModel budgetViewStateViewModel;
    /// <summary>
    /// Maps property names raised by the item model or the view-state view model to the work to
    /// redo; built once in the constructor and only read afterwards.
    /// </summary>
    private readonly Dictionary<string, Action> modelPropertyChangeActions;

    private bool disposed;
    private bool isEditing;
    private decimal amount;
    private double progress;
    /// <summary>
    /// BackgroundColor has a public setter, so this starting value can be replaced from outside the
    /// class.
    /// </summary>
    private RdsColors backgroundColor = RdsColors.MonstrousWhiteAlpha;
    private RdsColors progressColor;
    private RdsColors amountLabelColor;
    private bool canEdit;

    protected BudgetItemCellViewModelBase(
        IBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
    {
        // CanExecute reads CanEdit, which is true only in the Planned view state; the CanEdit
        // setter re-queries the command when the value flips.
        this.EditCommand = new RelayCommand(this.OnEdit, () => this.CanEdit);
        this.EditingCompleteCommand = new AsyncRelayCommand(this.OnEditCompleteAsync);

        this.budgetViewStateViewModel = budgetViewStateViewModel;
        this.BudgetItemModel = budgetItemModel;
        this.budgetViewStateViewModel.PropertyChanged += this.OnBudgetViewStateViewModelPropertyChanged;
        this.BudgetItemModel.PropertyChanged += this.BudgetItemModelOnPropertyChanged;

        // OnBudgetViewStateChanged runs after the table is built, so Amount, Progress, both colors
        // and CanEdit hold values before any event arrives.
        this.modelPropertyChangeActions = this.BuildModelPropertyChangeActions();
        this.OnBudgetViewStateChanged();
    }

    public IRelayCommand EditCommand { get; }

    public IAsyncRelayCommand EditingCompleteCommand { get; }

    /// <summary>
    /// Uses the runtime type, so each subclass reports its own name, e.g.
    /// ExpenseBudgetItemCellViewModel.
    /// </summary>
    public string BudgetItemType => this.GetType().Name;

    public string BudgetId => this.BudgetItemModel.BudgetId;

    public string Id => this.BudgetItemModel.Id;

    public string GroupName => this.BudgetItemModel.GroupName;

    public string Label => this.BudgetItemModel.Label;

    /// <summary>
    /// No notification under this name is raised here; a model change to Allocations is only
    /// forwarded under the model's own name.
    /// </summary>
    public int AllocationCount => this.BudgetItemModel.Allocations.Count;

    public int SortOrder => this.BudgetItemModel.SortOrder;

    public int GroupOrder => this.BudgetItemModel.GroupOrder;

    /// <summary>
    /// Holds the figure for the current view state; the view writes it while editing, and any
    /// tracked model or view-state change overwrites it.
    /// </summary>
    public decimal Amount
    {
        get => this.amount;
        set => this.SetProperty(ref this.amount, value);
    }

    public RdsColors AmountLabelColor
    {
        get => this.amountLabelColor;
        private set => this.SetProperty(ref this.amountLabelColor, value);
    }

    /// <summary>
    /// Combines group and label, e.g. group Food and label Groceries give
    /// FoodBudgetItemGroceriesAmount; re-raised whenever the model's Label changes.
    /// </summary>
    public string AmountLabelAutomationId => $"{this.BudgetItemModel.GroupName}BudgetItem{this.BudgetItemModel.Label}Amount";

    public double Progress
    {
        get => this.progress;
        private set => this.SetProperty(ref this.progress, value);
    }

    public RdsColors ProgressColor
    {
        get => this.progressColor;
        private set => this.SetProperty(ref this.progressColor, value);
    }

    public bool IsEditing
    {
        get => this.isEditing;
        set => this.SetProperty(ref this.isEditing, value);
    }

    public bool CanEdit
    {
        get => this.canEdit;
        private set
        {
            // Only a real change re-queries EditCommand, so writing the same value again leaves
            // the command untouched.
            if (this.SetProperty(ref this.canEdit, value))
            {
                this.EditCommand.NotifyCanExecuteChanged();
            }
        }
    }

    public RdsColors BackgroundColor
    {
        get => this.backgroundColor;
        set => this.SetProperty(ref this.backgroundColor, value);
    }

    public virtual bool CanDelete => true;

    /// <summary>
    /// Plain auto-property: setting it raises no PropertyChanged.
    /// </summary>
    public bool IsSwipeOpen { get; set; }

    protected IBudgetItemModel BudgetItemModel { get; }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A second call returns early. Unsubscribing stops both event sources from calling back into
    /// this cell.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }

        if (disposing)
        {
            this.BudgetItemModel.PropertyChanged -= this.BudgetItemModelOnPropertyChanged;
            this.budgetViewStateViewModel.PropertyChanged -= this.OnBudgetViewStateViewModelPropertyChanged;
        }

        this.disposed = true;
    }

    /// <summary>
    /// The spent view shows the model's TrackedAmount negated, e.g. a TrackedAmount of -45.00
    /// displays as 45.00; subclasses may override this.
    /// </summary>
    protected virtual decimal GetTrackedAmount() => -this.BudgetItemModel.TrackedAmount;

    /// <summary>
    /// Shared default for all three label colors: ErrorText when the item is OverTracked, otherwise
    /// ListItemSummaryText.
    /// </summary>
    private RdsColors GetLabelColor()
        => this.BudgetItemModel.Status == BudgetItemStatus.OverTracked
               ? RdsColors.ErrorText
               : RdsColors.ListItemSummaryText;

    protected virtual RdsColors GetPlannedAmountLabelColor()
        => this.GetLabelColor();

    protected virtual RdsColors GetSpentAmountLabelColor()
        => this.GetLabelColor();

    protected virtual RdsColors GetRemainingAmountLabelColor()
        => this.GetLabelColor();

    /// <summary>
    /// Default for planned and spent progress only; remaining progress always uses RemainingIcon
    /// whatever the status.
    /// </summary>
    private RdsColors GetProgressColor()
    {
        return this.BudgetItemModel.Status == BudgetItemStatus.OverTracked
                   ? RdsColors.ErrorText
                   : RdsColors.BalanceIcon;
    }

    protected virtual RdsColors GetPlannedProgressColor()
        => this.GetProgressColor();

    protected virtual RdsColors GetSpentProgressColor()
        => this.GetProgressColor();

    /// <summary>
    /// Receives every non-null model property name before the table lookup, whether or not the name
    /// is then forwarded.
    /// </summary>
    protected virtual void OnBudgetItemPropertyChanged(string propertyName)
    {
        // No custom behavior by default.
    }

    /// <summary>
    /// A null name is forwarded as is; a name in the table runs its action and is not forwarded;
    /// any other name is re-raised on this cell, so bindings to pass-through properties such as
    /// BudgetId or GroupName refresh.
    /// </summary>
    private void BudgetItemModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != null)
        {
            this.OnBudgetItemPropertyChanged(e.PropertyName);

            if (this.modelPropertyChangeActions.TryGetValue(e.PropertyName, out Action action))
            {
                action.Invoke();
                return;
            }
        }

        this.OnPropertyChanged(e);
    }

    /// <summary>
    /// Only names found in the table act; other changes on the view-state view model are ignored
    /// and not forwarded.
    /// </summary>
    private void OnBudgetViewStateViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != null && modelPropertyChangeActions.TryGetValue(e.PropertyName, out Action action))
        {
            action.Invoke();
        }
    }

    private void OnEdit()
    {
        this.IsEditing = true;
    }

    /// <summary>
    /// IsEditing is cleared and announced before the save starts, so the cell leaves edit mode even
    /// if the save is slow or fails.
    /// </summary>
    private async Task OnEditCompleteAsync(CancellationToken cancellationToken)
    {
        this.isEditing = false;
        this.OnPropertyChanged(nameof(this.IsEditing));

        try
        {
            // Skips the save when Amount still equals PlannedAmount, e.g. when the user opens the
            // entry and closes it without typing.
            if (this.Amount != this.BudgetItemModel.PlannedAmount)
            {
                await this.BudgetItemModel.SavePlannedAmountAsync(this.Amount, cancellationToken);
            }
        }
        catch (Exception exception)
        {
            // Failures are logged and swallowed; Amount keeps the typed value until the next model
            // or view-state change recomputes it.
            exception.LogException();
        }
    }

    /// <summary>
    /// Recomputes every view-state-dependent value from the model; runs at construction and for
    /// every table entry except Label. An unknown state throws ArgumentOutOfRangeException from the
    /// first switch, before anything is assigned.
    /// </summary>
    private void OnBudgetViewStateChanged()
    {
        switch (this.budgetViewStateViewModel.BudgetViewState)
        {
            case BudgetViewState.Planned:
                this.Amount = this.BudgetItemModel.PlannedAmount;
                break;
            case BudgetViewState.Spent:
                this.Amount = this.GetTrackedAmount();
                break;
            case BudgetViewState.Remaining:
                this.Amount = this.BudgetItemModel.RemainingAmount;
                break;
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(this.budgetViewStateViewModel.BudgetViewState),
                    this.budgetViewStateViewModel.BudgetViewState,
                    "The BudgetViewState Amount provided is not supported.");
        }

        switch (this.budgetViewStateViewModel.BudgetViewState)
        {
            case BudgetViewState.Planned:
                this.Progress = this.BudgetItemModel.PlannedAmountProgress;
                break;
            case BudgetViewState.Spent:
                this.Progress = this.BudgetItemModel.SpentAmountProgress;
                break;
            case BudgetViewState.Remaining:
                this.Progress = this.BudgetItemModel.RemainingAmountProgress;
                break;
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(this.budgetViewStateViewModel.BudgetViewState),
                    this.budgetViewStateViewModel.BudgetViewState,
                    "The BudgetViewState Progress provided is not supported.");
        }

        switch (this.budgetViewStateViewModel.BudgetViewState)
        {
            case BudgetViewState.Planned:
                this.ProgressColor = this.GetPlannedProgressColor();
                break;
            case BudgetViewState.Spent:
                this.ProgressColor = this.GetSpentProgressColor();
                break;
            case BudgetViewState.Remaining:
                // Remaining progress color ignores status and has no virtual hook.
                this.ProgressColor = RdsColors.RemainingIcon;
                break;
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(this.budgetViewStateViewModel.BudgetViewState),
                    this.budgetViewStateViewModel.BudgetViewState,
                    "The BudgetViewState ProgressColor provided is not supported.");
        }

        switch (this.budgetViewStateViewModel.BudgetViewState)
        {
            case BudgetViewState.Planned:
                this.AmountLabelColor = this.GetPlannedAmountLabelColor();
                break;
            case BudgetViewState.Spent:
                this.AmountLabelColor = this.GetSpentAmountLabelColor();
                break;
            case BudgetViewState.Remaining:
                this.AmountLabelColor = this.GetRemainingAmountLabelColor();
                break;
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(this.budgetViewStateViewModel.BudgetViewState),
                    this.budgetViewStateViewModel.BudgetViewState,
                    "The BudgetViewState AmountLabelColor provided is not supported.");
        }

        // Only the Planned state allows editing; the setter also refreshes EditCommand.
        this.CanEdit = this.budgetViewStateViewModel.BudgetViewState == BudgetViewState.Planned;
    }

    /// <summary>
    /// All amount, progress and status names, and the view-state view model's BudgetViewState, lead
    /// to a full recompute; Label only re-raises Label and AmountLabelAutomationId.
    /// </summary>
    private Dictionary<string, Action> BuildModelPropertyChangeActions()
    {
        return new Dictionary<string, Action>
        {
            { nameof(this.BudgetItemModel.PlannedAmount), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.TrackedAmount), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.RemainingAmount), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.PlannedAmountProgress), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.SpentAmountProgress), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.RemainingAmountProgress), this.OnBudgetViewStateChanged },
            { nameof(this.BudgetItemModel.Status), this.OnBudgetViewStateChanged },
            { nameof(this.budgetViewStateViewModel.BudgetViewState), this.OnBudgetViewStateChanged },
            {
                nameof(this.BudgetItemModel.Label),
                () =>
                {
                    this.OnPropertyChanged(nameof(this.AmountLabelAutomationId));
                    this.OnPropertyChanged(nameof(this.Label));
                }
            }
        };
    }

    /// <summary>
    /// Returns the same value as Id.
    /// </summary>
    public string GetBudgetItemId()
    {
        return this.BudgetItemModel.Id;
    }
}
