/*
 * Wraps one IAccount for binding. It exposes the account's id, name and balance, plus a locally
 * cached Sync flag that drives the stream-toggle label and subtext. The toggle's command runs
 * SyncAccountAsync, which asks the account to change its sync status, passes any failure to the
 * error handler, and then copies the account's actual status back into Sync.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;

namespace EveryDollar.Domains.BankConnect.ViewModels;

public class AccountViewModel : ObservableObject
{
    private readonly IAccount account;
    private readonly IErrorHandler errorHandler;

    /// <summary>
    /// Cached copy of account.Sync, read once at construction and changed only through the Sync
    /// setter.
    /// </summary>
    private bool sync;

    public AccountViewModel(IAccount account, IErrorHandler errorHandler)
    {
        this.account = account ?? throw new ArgumentNullException(nameof(account));
        this.errorHandler = errorHandler;
        this.sync = this.account.Sync;
        this.SyncAccountCommand = new AsyncRelayCommand<bool>(this.SyncAccountAsync);
    }

    public string Id => this.account.Id;

    public string Name => this.account.Name;

    public decimal? Balance => this.account.Balance;

    public bool Sync
    {
        get => this.sync;
        set
        {
            // The label and subtext are computed from Sync, so they are re-notified only when
            // SetProperty reports an actual change.
            if (SetProperty(ref this.sync, value))
            {
                OnPropertyChanged(nameof(this.StreamToggleLabel));
                OnPropertyChanged(nameof(this.StreamToggleSubtext));
            }
        }
    }

    public string StreamToggleLabel => this.Sync ? "Stream Transactions" : "Don't Stream Transactions";

    public string StreamToggleSubtext
    {
        get
        {
            if (!this.Sync)
            {
                return "When off, streaming won’t automatically happen overnight. Pulling to refresh will also not check for new transactions.";
            }

            return "When on, streaming will automatically happen overnight. Pulling to refresh will also check for new transactions.";
        }
    }

    public IAsyncRelayCommand<bool> SyncAccountCommand { get; }

    internal async Task SyncAccountAsync(bool status)
    {
        // This occurs when the toggle is reset as not to retrigger the status change
        if (this.account.Sync == status)
        {
            return;
        }

        try
        {
            await this.account.SetSyncStatusAsync(status).ConfigureAwait(true);
        }
        catch (Exception e)
        {
            await this.errorHandler.HandleErrorAsync(e);
        }

        // Runs after success and after a handled failure alike. On failure, Sync snaps back to the
        // account's unchanged status, so a toggle flipped to true returns to false.
        this.Sync = account.Sync;
    }
}
