/*
 * Handles taps on a grouped bank account header. Each handler reads the group's account view
 * models from the sender's binding context, picks one, and then shows an action sheet, starts a
 * reconnect, or opens a help article in the browser. The action sheet can confirm and remove the
 * whole group or open the help site, and it tracks each choice as a tapped element first.
 * Reconnecting raises the two-way IsReconnectingBank property while it runs, and a private flag
 * blocks repeated learn-more taps while the browser opens. Async work runs through the shared
 * error handler, whose second callback resets that state.
 */
using System.Linq;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.BankConnect.Pages.Views;

public partial class FlattenedAccountHeaderView
{
    /// <summary>
    /// Each label is both the text shown on a button and the case key matched against the action
    /// sheet's result, so changing one constant keeps display and matching in step.
    /// </summary>
    private const string ActionSheetTitle = "What would you like to do?";
    private const string CancelText = "Cancel";
    private const string RemoveAccountText = "Remove Account";
    private const string RemoveConfirmationText = "Are you sure you want to remove";
    private const string RemoveText = "Remove";
    private const string ReportAProblemText = "Report a Problem";

    /// <summary>
    /// Two-way binding lets the flag that code sets during a reconnect flow back to the bound
    /// source.
    /// </summary>
    public static readonly BindableProperty IsReconnectingBankProperty = BindableProperty.Create(
        nameof(IsReconnectingBank),
        typeof(bool),
        typeof(FlattenedAccountHeaderView),
        null,
        BindingMode.TwoWay
    );

    /// <summary>
    /// Set just before the learn-more browser opens and cleared by the error handler's second
    /// callback; while it is set, further learn-more taps return immediately.
    /// </summary>
    private bool isOpeningZendesk;

    public FlattenedAccountHeaderView()
    {
        InitializeComponent();
    }

    public bool IsReconnectingBank
    {
        get => (bool)GetValue(IsReconnectingBankProperty);
        set => SetValue(IsReconnectingBankProperty, value);
    }

    private static async Task ReportAProblem() =>
        await Browser.OpenAsync("https://help.budgetapp.example/hc/en-us");

    /// <summary>
    /// DisplayAlert returns true only when the Remove button is chosen, so Cancel or dismissal
    /// leaves the group untouched. The question includes the group name, as in "Are you sure you
    /// want to remove Checking?".
    /// </summary>
    private static async Task RemoveSelected(FlattenedAccountViewModel accountGroupViewModel)
    {
        if (
            await Microsoft.Maui.Controls.Application.Current!.MainPage!.DisplayAlert(
                RemoveAccountText,
                $"{RemoveConfirmationText} {accountGroupViewModel.GroupName}?",
                RemoveText,
                CancelText
            )
        )
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                await accountGroupViewModel.RemoveAccountGroup()
            );
        }
    }

    private async void DisplayInstitutionActionSheet(object sender, EventArgs e)
    {
        // Uses the first account in the group whatever its error state. If the context is not a
        // grouped result of these view models, nothing happens.
        var flattenedAccountViewModel = ExtractFlattenedAccountViewModels((VisualElement)sender)?.FirstOrDefault();
        if (flattenedAccountViewModel == null)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Android gets a titled sheet with both options as ordinary buttons. Other platforms
            // show Remove Account as the destructive button beside Report a Problem. Either way,
            // the tapped button's text comes back as the result.
            var action =
                DeviceInfo.Platform == DevicePlatform.Android
                    ? await Microsoft.Maui.Controls.Application.Current!.MainPage!.DisplayActionSheet(
                        ActionSheetTitle,
                        CancelText,
                        null,
                        [ReportAProblemText, RemoveAccountText]
                    )
                    : await Microsoft.Maui.Controls.Application.Current!.MainPage!.DisplayActionSheet(
                        null,
                        CancelText,
                        RemoveAccountText,
                        FlowDirection.LeftToRight,
                        [ReportAProblemText]
                    );

            // Cancel or a dismissed sheet matches no case, so nothing is tracked or run.
            switch (action)
            {
                case RemoveAccountText:
                    LoggingExtensions.Track(
                        new ElementTapped { Element = "BankMenuRemoveAccount", Screen = "Accounts" }
                    );
                    await RemoveSelected(flattenedAccountViewModel);
                    break;
                case ReportAProblemText:
                    LoggingExtensions.Track(
                        new ElementTapped { Element = "BankMenuReportaProblem", Screen = "Accounts" }
                    );
                    await ReportAProblem();
                    break;
            }
        });
    }

    private void OnRequiredLinkTapped(object sender, EventArgs e)
    {
        var accountGroupViewModel = GetFlattenedAccountViewModelInErrorState((VisualElement)sender);

        if (accountGroupViewModel == null)
        {
            return;
        }

        // Taps on accounts that are not flagged for fixing are ignored.
        if (accountGroupViewModel.FixConnectionState)
        {
            LoggingExtensions.Track(new ElementTapped { Screen = "Accounts", Element = "ReconnectAccountLink" });

            // Not awaited: this handler returns while the reconnect continues on its own async
            // void path.
            LoginBankAccountAsync(accountGroupViewModel);
        }
    }

    private async void LoginBankAccountAsync(FlattenedAccountViewModel account)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                // Raised before the view model reconnects so bound UI can reflect it; the second
                // callback clears it.
                IsReconnectingBank = true;
                await account.Reconnect();
                // Runs only after Reconnect completes, so the browser opens with whatever fix URL
                // the account holds at that point.
                await OpenReconnectBrowserFlow(account);
            },
            () =>
            {
                IsReconnectingBank = false;
            }
        );
    }

    private async void OnLearnMoreTapped(object sender, EventArgs e)
    {
        if (isOpeningZendesk)
        {
            return;
        }

        var accountGroupViewModel = GetFlattenedAccountViewModelInErrorState((VisualElement)sender);

        if (accountGroupViewModel == null)
        {
            return;
        }

        // A code of "404" gets a fixed article. Any other code becomes an anchor of E plus the
        // mapped code, so "947" gives #E945 and "500" gives #E500.
        var learnMoreLink =
            accountGroupViewModel.ErrorCode == "404"
                ? "https://help.budgetapp.example/hc/en-us/articles/360038329931-Bank-Status-Page"
                : $"https://help.budgetapp.example/hc/en-us/articles/4412310659853/#E{ErrorCodeTrack(accountGroupViewModel.ErrorCode)}";

        // Set only after the early returns, so a tap with no account in error never leaves the
        // flag stuck.
        isOpeningZendesk = true;
        LoggingExtensions.Track(new ElementTapped { Screen = "Accounts", Element = "LearnMoreLink" });
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                await Browser.OpenAsync(learnMoreLink);
            },
            () =>
            {
                isOpeningZendesk = false;
            }
        );
    }

    /// <summary>
    /// This method is used to determine which help article anchor to use when opening the error help center link. The initial error dictionary object has duplicate
    /// error codes that both need to be mapped to different anchors.
    /// We need a way to distinguish between the duplicate error codes to return the correct anchor & messaging.
    /// </summary>
    /// <param name="errorCode">this is the raw error code generated from account error</param>
    /// <returns>dups in each set has been updated to a unique key to be mapped to messaging & articles</returns>
    private string ErrorCodeTrack(string errorCode)
    {
        var brokenAccountsMapE = new Dictionary<string, string>
        {
            { "187", "185" },
            { "418", "417" },
            { "947", "945" },
            { "948", "946" },
        };

        // Codes not in the map pass through unchanged; only the four listed codes are rewritten.
        return brokenAccountsMapE.GetValueOrDefault(errorCode) ?? errorCode;
    }

    private static async Task OpenReconnectBrowserFlow(FlattenedAccountViewModel accountGroupViewModel)
    {
        try
        {
            await Browser.OpenAsync(accountGroupViewModel.FixUrl);
        }
        catch (TaskCanceledException)
        {
            //Exception thrown after reconnecting bank successfully
        }
    }

    private static FlattenedAccountViewModel? GetFlattenedAccountViewModelInErrorState(BindableObject bindable)
    {
        // Picks the first account whose error code is neither empty nor "0". Returns null when
        // none qualifies or the context does not fit.
        return ExtractFlattenedAccountViewModels(bindable)?.FirstOrDefault(a =>
            !string.IsNullOrEmpty(a.ErrorCode) && a.ErrorCode != "0"
        );
    }

    private static IEnumerable<FlattenedAccountViewModel>? ExtractFlattenedAccountViewModels(BindableObject bindable)
    {
        // Both casts use as, so a binding context of another type, or items of another element
        // type, yield null rather than throwing.
        return (bindable.BindingContext as Syncfusion.Maui.DataSource.Extensions.GroupResult)
            ?.Items as IEnumerable<FlattenedAccountViewModel>;
    }
}
