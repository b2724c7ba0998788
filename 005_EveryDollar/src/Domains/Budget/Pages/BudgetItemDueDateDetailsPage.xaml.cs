/*
 * Code-behind for a page that edits the due date of one budget item, chosen by an id passed in as
 * a navigation query property. Setting that id finds the item in the selected budget, builds and
 * binds the view model, and then syncs the remind-me switch to the stored reminder state. Save and
 * delete both run inside the shared error handler and go back one level when they finish. The
 * remind-me handler checks that scheduled reminders are enabled and notifications are allowed, and
 * it uses the hasBeenToggledBySystem flag to skip the Toggled events raised by its own changes to
 * the switch.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
public partial class BudgetItemDueDateDetailsPage
{
    private const string ScreenName = "DueDate";
    private const string BudgetIdError = "you must provide a budget item id to navigate to the due date page";
    private const string DeleteConfirmation = "Are you sure you want to remove the Due Date?";
    private const string NotificationTitle = "\"EveryDollar\" Would Like to Send You Notifications";
    private const string NotificationMessage = "To receive due date reminders, you'll need to allow notifications. " +
                                               "These can be configured in Settings.";
    private const string GoToSettings = "Go to Settings";
    private const string NotNow = "Not Now";

    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

    private BudgetItemDueDateDetailsPageViewModel viewModel;
    private bool hasBeenToggledBySystem;

    public BudgetItemDueDateDetailsPage()
    {
        DeleteDueDateCommand = new RelayCommand(OnDeleteDueDate);
        InitializeComponent();
    }

    public IRelayCommand DeleteDueDateCommand { get; }

    /// <summary>
    /// Write-only, so the query property setter is the only path that loads data into the page.
    /// </summary>
    public string BudgetItemId
    {
        set => LoadBudgetItem(value);
    }

    [RelayCommand]
    private async Task OnSaveAndGoBack()
    {
        // Comparing with true also returns when viewModel is null, because null?.CanSave gives
        // null.
        if (viewModel?.CanSave != true)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await SaveDueDateAsync();
            await Shell.Current.GoToAsync("..");
        });
    }

    private Task SaveDueDateAsync()
    {
        // Falls back to a completed task when nothing has been loaded, so the caller can still
        // await the result.
        return viewModel?.SaveDueDateAsync() ?? Task.CompletedTask;
    }

    private void LoadBudgetItem(string budgetItemId)
    {
        // Only the first id loads; later sets are ignored so the bound view model is never
        // replaced.
        if (viewModel != null)
        {
            return;
        }

        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            var budgetItem = Startup.ServiceProvider.GetRequiredService<Models.IBudgetsModel>()
                .SelectedBudget
                .BudgetItems
                .OfType<Models.BudgetItems.IDueDateBudgetItemModel>()
                .FirstOrDefault(bi => bi.Id == budgetItemId);

            if (budgetItem == null)
            {
                // Thrown inside the wrapped action, so the shared error handler receives it rather
                // than the caller of the setter.
                throw new ArgumentNullException(nameof(budgetItem), BudgetIdError);
            }

            BindingContext = viewModel = new BudgetItemDueDateDetailsPageViewModel(budgetItem);
            // Must follow the viewModel assignment, because SetToggle reads viewModel.IsReminding.
            SetToggle();
            Shell.SetTabBarIsVisible(this, false);
        });
    }

    private async void OnDeleteDueDate()
    {
        // Nothing is removed and no navigation happens unless the user picks Delete.
        if (await Application.Current.MainPage.DisplayAlert(DeleteConfirmation, null, "Delete", "Cancel"))
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.RemoveDueDateAsync();
                await Shell.Current.GoToAsync("..");
            });
        }
    }

    private void OnRepeatMonthlyToggle(object sender, ToggledEventArgs e)
    {
        // With no date picked, the change is neither tracked nor stored on the view model.
        if (!viewModel.PickerDate.HasValue)
        {
            return;
        }

        new ElementToggled
        {
            Element = "BudgetItemDueDateRepeatMonthly",
            Screen = ScreenName,
            Value = e.Value
        }.Track();

        viewModel.IsDueDateRecurringMonthly = e.Value;
    }

    private async void OnRemindMeToggle(object sender, ToggledEventArgs e)
    {
        if (e.Value && !viewModel.IsScheduledRemindersEnabled)
        {
            // Revert the UI state while navigating
            if (sender is Microsoft.Maui.Controls.Switch switchControl)
            {
                // Set before the switch changes, because turning it off raises Toggled again with
                // a false value, and that nested call must be treated as system-made.
                hasBeenToggledBySystem = true;
                switchControl.IsToggled = false;
            }

            if (appFeatures.IsUpgradePurchaseTestEnabled)
            {
                await Shell.Current.GoToAsync("UpgradeTestPurchasePage");
            }
            else
            {
                await Shell.Current.GoToAsync("UpgradePrimerPage");
            }

            return;
        }

        if (!viewModel.PickerDate.HasValue)
        {
            return;
        }

        new ElementToggled
        {
            Element = "BudgetItemDueDateRemindMe",
            Screen = ScreenName,
            Value = e.Value
        }.Track();

        // System-made events are still tracked above, but here the flag is cleared and the value
        // is not written to the view model.
        if (hasBeenToggledBySystem)
        {
            hasBeenToggledBySystem = false;
            return;
        }

        // Reads the switch itself rather than e.Value; turning it back off raises one more event,
        // which the flag absorbs.
        if (!viewModel.NotificationsEnabled && RemindMeToggle.IsToggled)
        {
            hasBeenToggledBySystem = true;
            RemindMeToggle.IsToggled = false;

            if (await DisplayAlert(NotificationTitle, NotificationMessage, GoToSettings, NotNow))
            {
                AppInfo.ShowSettingsUI();
            }

            return;
        }

        // Registers for push only when the stored flag shows the user was never asked, then
        // records that they have been asked.
        if (e.Value && !viewModel.NotificationsEnabled && !viewModel.HasPreviouslyAllowedPushNotifications())
        {
            // Only prompt if they haven't already been prompted
            var brazeService = Startup.ServiceProvider.GetRequiredService<IBrazeService>();
            brazeService.RegisterForPushNotifications();
            await viewModel.SetPreviouslyAllowedPushNotifications();
        }

        viewModel.IsReminding = e.Value;
    }

    private void SetToggle()
    {
        var initialState = RemindMeToggle.IsToggled;
        var updatedState = viewModel.IsReminding;
        // The flag is set only when the two states differ, since assigning the same value raises
        // no Toggled event. For example, with the switch off and IsReminding true, the flag
        // becomes true and the resulting event is skipped.
        hasBeenToggledBySystem = initialState != updatedState;
        RemindMeToggle.IsToggled = updatedState;
    }
}
