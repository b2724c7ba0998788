/*
 * Holds the user's bank account groups and a flattened per-account view of them. For premium users
 * it refreshes both from the accounts service, and it tracks whether any are connected. After each
 * successful refresh it starts a background loop that refreshes transactions at growing intervals,
 * cancelling any loop from an earlier refresh so only the newest runs. Removing a group
 * deregisters it remotely first, then updates both collections and Connected.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.TempServices;
using EveryDollar.Domains.Transactions.Models;
using RefitInternalGenerated;
using Lorrivik.Logging.Loggers.Mobile;
using System.Threading;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.BankConnect.Models
{
    public sealed class AccountsRepository : ObservableObject, IAccountsRepository
    {
        private IUserModel userModel;
        private IGetAccounts getAccountsService;
        private IRemoveAccount removeAccountService;
        private IBankConnectService bankConnectService;
        private ITransactionsModel transactionsModel;
        private IAuthService authService;
        public const string RemovingAccountErrorMessage = "Sorry, we were not able to remove your account. Please try again later.";
        private const string RefreshAccountsErrorMessage = "Sorry, we had trouble connecting to your financial institution. Please try again later.";
        private const string ParsingRefreshAccountsErrorMessage = "Sorry, we were not able to understand the response from your financial institution. Please try again later.";
        
        /// <summary>
        /// These are waits between successive transaction refreshes, not offsets from the start, so
        /// refreshes land about 5, 15, 30, 60 and 240 seconds after an account refresh.
        /// </summary>
        private static readonly int[] RefreshingPollingDelayMs = {5000, 10000, 15000, 30000, 180000};

        /// <summary>
        /// Owned by the latest RefreshAccountsAsync call; replacing it cancels the previous poll
        /// loop.
        /// </summary>
        private CancellationTokenSource? refreshTransactionsTokenSource;
        
        private bool connected;
        public AccountsRepository(
            IUserModel userModel,
            IGetAccounts getAccountsService,
            IRemoveAccount removeAccountService,
            IBankConnectService bankConnectService,
            ITransactionsModel transactionsModel,
            IAuthService authService
        )
        {
            this.userModel = userModel;
            this.getAccountsService = getAccountsService;
            this.removeAccountService = removeAccountService;
            this.bankConnectService = bankConnectService;
            this.transactionsModel = transactionsModel;
            this.authService = authService;
            
            this.AccountGroups = new BatchObservableCollection<AccountGroup>();
            this.FlattenedAccounts = new BatchObservableCollection<FlattenedAccount>();
        }

        public bool Connected
        {
            get => this.connected;
            private set => this.SetProperty(ref connected, value);
        }

        public bool HasBankConnect => this.userModel.IsPremium;

        public BatchObservableCollection<AccountGroup> AccountGroups { get; }

        public BatchObservableCollection<FlattenedAccount> FlattenedAccounts { get; }

        public DateTime? InstitutionLastUpdatedAt(string institutionId)
        {
            return this.AccountGroups.FirstOrDefault(group => group.Id == institutionId)?.LastUpdatedAt;
        }
        
        public async Task RefreshAccountsAsync()
        {
            try
            {
                // Stays null for non-premium users, which later resets both collections to empty
                // and leaves Connected false.
                IEnumerable<AccountGroup>? remoteAccounts = null;
                IEnumerable<FlattenedAccount> flattenedAccounts = new List<FlattenedAccount>();
                
                if (this.HasBankConnect)
                {
                    try
                    {
                        remoteAccounts = await this.RefreshCustomerAndGetRegistrations();
                    }
                    catch(Exception ex)
                    {
                        // Wraps any load failure in the user-facing message; the outer catch logs
                        // it and passes it on to the caller.
                        throw new Exception(RefreshAccountsErrorMessage, ex);
                    }

                    if (remoteAccounts == null)
                    {
                        throw new Exception(ParsingRefreshAccountsErrorMessage, new ArgumentNullException(nameof(remoteAccounts)));
                    }
                    
                    // A lazy query, evaluated when FlattenedAccounts is reset below. Each account
                    // is copied and stamped with its group's Name, Id and FixUrl. For example,
                    // group "fn12" with two accounts yields two entries with GroupId "fn12".
                    flattenedAccounts = remoteAccounts.SelectMany<AccountGroup, FlattenedAccount>(
                        g => g.Select(a =>
                        {
                            var flattened = a.ToFlattenedAccount();
                            flattened.GroupName = g.Name;
                            flattened.GroupId = g.Id;
                            flattened.FixUrl = g.FixUrl;
                            return flattened;
                        }));
                }


                AccountGroups.Reset(remoteAccounts ?? new List<AccountGroup>());
                FlattenedAccounts.Reset(flattenedAccounts);
                Connected = AccountGroups.Count > 0 || FlattenedAccounts.Count > 0;
                
                // Cancelling makes the old loop's pending Task.Delay throw, which ends that loop.
                // If an earlier step threw, this is skipped and the old loop keeps going.
                refreshTransactionsTokenSource?.Cancel();
                refreshTransactionsTokenSource?.Dispose();
                refreshTransactionsTokenSource = new CancellationTokenSource();
                if (this.HasBankConnect)
                {
                    // Not awaited, so RefreshAccountsAsync returns while polling continues in the
                    // background.
                    _ = PollTransactionRefreshAsync(refreshTransactionsTokenSource.Token);
                }
            }
            catch (Exception ex)
            {
                // Logs, then rethrows with the original stack so callers still see the failure.
                ex.LogException();
                throw;
            }
        }
        
        public async Task RemoveAccountGroup(AccountGroup accountGroup)
        {
            try 
            {
                // Strips every "fn" from the group Id and parses the rest; for example, "fn12345"
                // gives 12345. A non-numeric remainder throws and is wrapped below.
                var registrationId = long.Parse(accountGroup.Id.Replace("fn", string.Empty));
                await this.removeAccountService.DeregisterInstitution(registrationId);
                
                // Local state changes only after deregistration succeeds: accounts are dropped by
                // GroupId, then the group itself is removed.
                var flattenedAccounts = this.FlattenedAccounts.Where(account => account.GroupId != accountGroup.Id).ToList();
                this.FlattenedAccounts.Reset(flattenedAccounts);
                this.AccountGroups.Remove(accountGroup);
                
                Connected = AccountGroups.Count > 0 || FlattenedAccounts.Count > 0;
            }
            catch(Exception ex)
            {
                // Every failure, parsing included, surfaces with the user-facing removal message
                // and the cause as the inner exception.
                throw new Exception(RemovingAccountErrorMessage, ex);
            }
        }

        private async Task<IEnumerable<AccountGroup>> RefreshCustomerAndGetRegistrations()
        {
            // Materialised once so the emptiness check and the return do not each enumerate the
            // service result.
            var connectedAccounts = (await this.getAccountsService.GetAccountsAsync()).ToList();
            if (connectedAccounts.Any())
            {
                // Runs only when at least one group came back; the groups returned are those
                // fetched before this refresh call.
                await this.bankConnectService.RefreshCustomer();
            }
            return connectedAccounts;
        }
        
        private async Task PollTransactionRefreshAsync(CancellationToken cancellationToken)
        {
            foreach (var delayMs in RefreshingPollingDelayMs)
            {
                await Task.Delay(delayMs, cancellationToken);

                // Checked after each wait, so the loop stops quietly once the user is signed out.
                if (!this.authService.IsAuthenticated)
                {
                    return;
                }

                try
                {
                    // Failures are swallowed so one bad refresh does not end the remaining
                    // attempts.
                    await this.transactionsModel.RefreshTransactionsAsync(cancellationToken);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }
    }
}
