/*
 * Backs the editable title area of a budget item. It holds bindable local copies of the item's
 * label and planned amount, saves them back to the model on request, and turns model changes into
 * change notices. The constructor subscribes to the model and builds a table from model property
 * names to local actions. OnBudgetPropertyChanged runs the matching action, then the overridable
 * BudgetItemPropertyChanged hook. On migrated budgets a rename first shows a reminder bottom
 * sheet, and its opt-out is stored through ILocalDataService. Dispose removes the subscription.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Controls.CheckBox;
using EveryDollar.Shared.Navigation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public abstract class BudgetItemTitleViewModelBase : ObservableObject, IDisposable
{
    /// <summary>
    /// Local storage key for the reminder preference. A stored false hides the rename reminder.
    /// </summary>
    private const string ShowReminderOptionKey = "RenameLabelShowReminder";
    /// <summary>
    /// Maps IBudgetItemModel property names to the update that runs when that property changes. It
    /// is built once in the constructor.
    /// </summary>
    private readonly Dictionary<string, Action> budgetItemPropertyActions;
    private readonly ILocalDataService localDataService;
    private readonly INavigationService navigationService;
    /// <summary>
    /// Created the first time the reminder sheet is shown and reused afterwards, so its checked
    /// state carries over to later sheets from this view model.
    /// </summary>
    private LabeledCheckBox? reminderCheckBox;
    private bool disposed;
    /// <summary>
    /// Starts from the stored preference and is cleared by SaveReminderOptionAsync once the user
    /// opts out.
    /// </summary>
    private bool shouldShowReminderOption;

    protected BudgetItemTitleViewModelBase(IBudgetItemModel budgetItem, INavigationService navigationService, ILocalDataService localDataService)
    {
        this.navigationService = navigationService;
        this.BudgetItem = budgetItem;
        this.BudgetItem.PropertyChanged += this.OnBudgetPropertyChanged;

        // Assigning the fields directly means no change notices fire during construction.
        this.plannedAmount = budgetItem.PlannedAmount;
        this.label = budgetItem.Label;

        this.budgetItemPropertyActions = this.BuildBudgetItemPropertyActions();
        this.localDataService = localDataService;
        // The reminder shows when nothing is stored or the stored value is true. Only a stored
        // false hides it. Example: on a first run TryLoad fails, !false gives true, and the
        // reminder is shown.
        this.shouldShowReminderOption = !this.localDataService.TryLoad<bool>(ShowReminderOptionKey, out var shouldHideOption) || shouldHideOption;
    }
    
    private string label;

    /// <summary>
    /// The edited label the view binds to. It can differ from the model's label until a save
    /// succeeds, and RevertLabel restores the model's value.
    /// </summary>
    public string Label
    {
        get => this.label;
        set => this.SetProperty(ref this.label, value);
    }

    private decimal plannedAmount;

    /// <summary>
    /// The edited planned amount. Changes stay local until SaveAmountPlannedAsync runs, but a model
    /// PlannedAmount change overwrites them.
    /// </summary>
    public decimal PlannedAmount
    {
        get => this.plannedAmount;
        set => this.SetProperty(ref this.plannedAmount, value);
    }

    public bool IsFavorite => this.BudgetItem.IsFavorite;

    public virtual decimal DisplayTrackedAmount => this.BudgetItem.TrackedAmount;

    public virtual decimal DisplayHeaderAmount => this.BudgetItem.RemainingAmount;

    public virtual bool ShouldShowBalance => true;

    /// <summary>
    /// Red only for OverTracked. Every other status, NoneTracked included, is green.
    /// </summary>
    public virtual RdsColors TrackedAmountColor => this.BudgetItem.Status == BudgetItemStatus.OverTracked ? RdsColors.Red100 : RdsColors.Green400;

    public virtual bool IsRenameEnabled => true;
    
    public abstract string ProgressDescription { get; }

    public abstract string DisplayHeaderLabel { get; }

    protected IBudgetItemModel BudgetItem { get; }

    /// <summary>
    /// Calls the model only when the local amount differs from the model's. Exceptions from the
    /// model reach the caller.
    /// </summary>
    public async Task SaveAmountPlannedAsync(CancellationToken cancellationToken)
    {
        if (this.PlannedAmount != this.BudgetItem.PlannedAmount)
        {
            await this.BudgetItem.SavePlannedAmountAsync(this.PlannedAmount, cancellationToken);
        }
    }
    
    private void RevertLabel()
    {
        this.Label = this.BudgetItem.Label;
    }

    /// <summary>
    /// Any failure reverts the local label to the model's label. Two BudgetItemUpdateException
    /// error codes show a bottom sheet about the name conflict. Other codes of that exception type
    /// are only logged, and every other exception is logged.
    /// </summary>
    private async Task OnRename()
    {
        try
        {
            await this.BudgetItem.SaveLabelAsync(this.Label, CancellationToken.None);
        }
        catch (BudgetItemUpdateException budgetItemUpdateException)
        {
            this.RevertLabel();
            if ("item_label_conflict_other_month".Equals(budgetItemUpdateException.ErrorCode))
            {
                // Snowball debt items get a different header and a sub-header that does not
                // suggest adding a new item.
                var isDebt = this.BudgetItem is ISnowballDebtBudgetItemModel;
                var header = isDebt
                    ? "Sorry! This debt name is already being used in a previous or future budget."
                    : "Sorry! This item name is already being used in a previous or future budget.";
                var subHeader = isDebt
                    ? "Try a different name, then you’ll be all set."
                    : "If you want to use the same name, just add a new budget item.";

                await this.navigationService.ShowBottomSheetModalAsync(builder => builder
                            .WithSecondIcon("warning")
                            .WithHeader(header)
                            .WithSubHeader(subHeader)
                            .WithActionText("Got It")
                );
            }
            else if ("item_label_conflict_target_month".Equals(budgetItemUpdateException.ErrorCode))
            {
                await this.navigationService.ShowBottomSheetModalAsync(builder => builder
                    .WithSecondIcon("warning")
                    .WithHeader("Sorry! This item name is already being used in your selected budget.")
                    .WithSubHeader("Try a different name, then you’ll be all set.")
                    .WithActionText("Got It")
                );
            }
            else
            {
                budgetItemUpdateException.LogException();
            }
        }
        catch (Exception exception)
        {
            exception.LogException();
            this.RevertLabel();
        }
    }

    /// <summary>
    /// An empty or unchanged label counts as a cancel: the model's label is restored and nothing is
    /// saved.
    /// </summary>
    public async Task SaveLabelAsync()
    {
        if (string.IsNullOrEmpty(this.Label) || this.Label == this.BudgetItem.Label)
        {
            this.Label = this.BudgetItem.Label;
            return;
        }

        // On a migrated budget the rename waits for the sheet's action. Closing the sheet instead
        // reverts the label. If the user has opted out, the code skips straight to OnRename.
        if (this.BudgetItem.IsBudgetMigrated && this.shouldShowReminderOption)
        {
            await this.navigationService.ShowBottomSheetModalAsync(builder => builder
                        .WithSecondIcon("chart")
                        .WithFormattedHeader(new FormattedString
                        {
                            Spans =
                            {
                                CreateHeaderSpan("Got it! This item will be renamed in "),
                                CreateHeaderSpan("all", TextDecorations.Underline),
                                CreateHeaderSpan(" your budgets (for Insights to be accurate).")
                            }
                        })
                        .WithSubHeader("If you don’t want this item to change in your other budgets, just make a new item with a different name in this budget.")
                        .WithActionText("Rename Item")
                        .WithBody(this.reminderCheckBox ??= new LabeledCheckBox { Label = "Don't remind me again" })
                        .WithOnExecute(async close =>
                        {
                            // OnRename is started without being awaited, so saving the preference
                            // and closing the sheet do not wait for the save. OnRename catches its
                            // own exceptions.
                            _ = this.OnRename();
                            await this.SaveReminderOptionAsync();
                            await close();
                        })
                        .WithOnClose(async close =>
                        {
                            // Dismissing the sheet without renaming discards the edited label.
                            this.RevertLabel();
                            await close();
                        })
            );

            // The rename runs only from the sheet's execute callback, never from this method.
            return;
        }
        
        await this.OnRename();
    }

    /// <summary>
    /// Builds one run of the reminder header. Android uses a fixed line height of 2; other
    /// platforms use the design system value.
    /// </summary>
    private static Span CreateHeaderSpan(string text, TextDecorations textDecorations = TextDecorations.None) =>
        new()
        {
            Text = text,
            TextDecorations = textDecorations,
            FontFamily = SymbolsExtensions.ToFontFamily(RdsFontFamily.Regular),
            FontSize = SymbolsExtensions.ToFontSize(RdsFontSize.Size1000),
            LineHeight = DeviceInfo.Platform == DevicePlatform.Android ? 2d : SymbolsExtensions.ToLineHeight(RdsLineHeight.Static200),
            TextColor = SymbolsExtensions.ToColor(RdsColors.Grey900)
        };

    /// <summary>
    /// Stores the opt-out only when the checkbox exists and is checked. An unchecked box leaves the
    /// stored preference unchanged.
    /// </summary>
    private async Task SaveReminderOptionAsync()
    {
        if (this.reminderCheckBox is { IsChecked: true })
        {
            await this.localDataService.SaveAsync(ShowReminderOptionKey, false);
            this.shouldShowReminderOption = false;
        }
    }
    
    /// <summary>
    /// Null property names are ignored entirely, so neither the table nor the subclass hook sees
    /// them.
    /// </summary>
    private void OnBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == null)
        {
            return;
        }

        // The table action runs before the hook, so a subclass already sees the local Label and
        // PlannedAmount updated from the model.
        if (this.budgetItemPropertyActions.TryGetValue(e.PropertyName, out var action))
        {
            action();
        }

        this.BudgetItemPropertyChanged(e.PropertyName);
    }

    protected virtual void BudgetItemPropertyChanged(string propertyName)
    {
        // NO OP
    }

    private Dictionary<string, Action> BuildBudgetItemPropertyActions() =>
        new()
        {
            { nameof(IBudgetItemModel.Label), () => { this.Label = this.BudgetItem.Label; } },
            { nameof(IBudgetItemModel.IsFavorite), () => this.OnPropertyChanged(nameof(this.IsFavorite)) },
            { nameof(IBudgetItemModel.PlannedAmount), () => this.PlannedAmount = this.BudgetItem.PlannedAmount },
            { nameof(IBudgetItemModel.Status), () => this.OnPropertyChanged(nameof(this.TrackedAmountColor)) },
            { nameof(IBudgetItemModel.RemainingAmount), () => this.OnPropertyChanged(nameof(this.DisplayHeaderAmount)) },
            { nameof(IBudgetItemModel.TrackedAmount), () => this.OnPropertyChanged(nameof(this.DisplayTrackedAmount)) }
        };

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag keeps repeated calls from unsubscribing twice.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }

        if (disposing)
        {
            this.BudgetItem.PropertyChanged -= this.OnBudgetPropertyChanged;
        }

        this.disposed = true;
    }
}
