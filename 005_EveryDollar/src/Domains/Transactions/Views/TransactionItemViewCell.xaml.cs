/*
 * Code-behind for one transaction row that can show a selection checkbox column and a tappable
 * budget suggestion. Changing IsSelectEnabled rebuilds the row's grid columns, and the suggestion
 * command assigns the transaction to the suggested budget item through the undo view model. After
 * that it may ask the user for a rating. Services are resolved from the static service provider as
 * each cell is constructed.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Transactions.Views;

public partial class TransactionItemViewCell
{
    /// <summary>
    /// Each change runs OnIsSelectEnabledChanged, which shows or hides the checkbox column.
    /// </summary>
    public static readonly BindableProperty IsSelectEnabledProperty = BindableProperty.Create(
        nameof(IsSelectEnabled),
        typeof(bool),
        typeof(TransactionItemViewCell),
        propertyChanged: OnIsSelectEnabledChanged);

    public static readonly BindableProperty IsSeparatorVisibleProperty = BindableProperty.Create(nameof(IsSeparatorVisible),
        typeof(bool),
        typeof(TransactionItemViewCell),
        defaultValue: false);

    private readonly ISettingsRepository settingsRepository = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
    private readonly IRatingAlertService ratingAlertService = Startup.ServiceProvider.GetRequiredService<IRatingAlertService>();
    private readonly UndoAllocationViewModel undoAllocationViewModel = Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();

    public TransactionItemViewCell()
    {
        // Created before InitializeComponent so XAML bindings to this get-only property see the
        // command when they are first evaluated.
        this.SuggestionTappedCommand = new AsyncRelayCommand(this.OnSuggestionTappedAsync);
        this.InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        // Animation is off while the new binding context is applied, so the checkbox takes the new
        // item's state at once; it is turned back on afterwards.
        this.TransactionCheckbox.EnabledAnimation = false;
        base.OnBindingContextChanged();
        this.TransactionCheckbox.EnabledAnimation = true;
    }

    public IAsyncRelayCommand SuggestionTappedCommand { get; }

    public bool IsSelectEnabled
    {
        get => (bool)this.GetValue(IsSelectEnabledProperty);
        set => this.SetValue(IsSelectEnabledProperty, value);
    }

    public bool IsSeparatorVisible
    {
        get => (bool)this.GetValue(IsSeparatorVisibleProperty);
        set => this.SetValue(IsSeparatorVisibleProperty, value);
    }

    private async Task OnSuggestionTappedAsync()
    {
        // Does nothing unless the row's view model has a suggestion.
        if (this.BindingContext is not ITransactionCellViewModel cellViewModel || cellViewModel.Suggestion == null)
        {
            return;
        }

        // The suggested border is shown only while the tracking call is awaited.
        this.SuggestedBorderRef.IsVisible = true;

        await this.undoAllocationViewModel.TrackTransactionAsync(
            cellViewModel.Id,
            cellViewModel.Suggestion.BudgetId,
            cellViewModel.Suggestion.BudgetItemId,
            cellViewModel.Suggestion.BudgetItemName,
            CancellationToken.None);

        this.SuggestedBorderRef.IsVisible = false;

        if (this.ratingAlertService.IsRatingCriteriaMet())
        {
            bool shouldNavigateToFeedbackPage = await Shell.Current.DisplayAlert("Would you be willing to rate your experience so far?", "We want your feedback!", "Yes", "Not Now");

            // The prompt time is stored whether the user answers Yes or Not Now; only Yes also
            // disables future rating alerts.
            await settingsRepository.SetLastRatingAlertDateAsync(DateTime.UtcNow);

            if (shouldNavigateToFeedbackPage)
            {
                this.settingsRepository.IsRatingAlertDisabled = true;
                await Shell.Current.GoToAsync("FeedbackPage");
            }
        }
    }

    private static void OnIsSelectEnabledChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var isEnabled = (bool)newvalue;

        var cell = (TransactionItemViewCell)bindable;

        // For example, when enabled the columns are 36 | Auto | * | Auto. When disabled the first
        // is 0 wide, so the checkbox takes no space.
        var gridDefinition = new ColumnDefinitionCollection
        {
            new()
            {
                Width = new GridLength(isEnabled ? 36 : 0)
            },
            new()
            {
                Width = GridLength.Auto
            },
            new()
            {
                Width = new GridLength(1, GridUnitType.Star)
            },
            new()
            {
                Width = GridLength.Auto
            }
        };

        cell.ColumnDefinitions = gridDefinition;
        // The merchant label is remeasured so it fits the star column's new width.
        cell.TransactionMerchantLabelRef.InvalidateMeasureNonVirtual(Microsoft.Maui.Controls.Internals.InvalidationTrigger.MeasureChanged);
    }
}
