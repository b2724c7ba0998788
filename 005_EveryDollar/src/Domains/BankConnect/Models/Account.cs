/*
 * Observable bank account model: each settable property raises change notifications through
 * ObservableObject. LastUpdatedAt is derived from the two date properties, so setting either date
 * also announces it. Turning synchronization on or off goes through SetSyncStatusAsync, which
 * calls the injected toggle service with the account Id and stores whatever state that service
 * reports. The protected copy constructor lets derived types clone an existing account while
 * sharing its toggle service.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Domains.BankConnect.TempServices;

namespace EveryDollar.Domains.BankConnect.Models
{
    public class Account : ObservableObject, IAccount
    {
        private readonly IToggleAccountSync toggleAccountSyncService;
        /// <summary>
        /// Readonly yet assignable, because only the init accessor of SuccessfulSynchronizationDate
        /// writes it, during construction or in an object initializer.
        /// </summary>
        private readonly DateTime? successfulSynchronizationDate;
        private string id;
        private string vendorId;
        private string name;
        private string type;
        private decimal? balance;
        private DateTime? balanceDate;
        private bool sync;
        private AccountStatus status;
        private bool isTogglingSync;
        private string last4;

        public Account(IToggleAccountSync toggleAccountSyncService)
        {
            this.toggleAccountSyncService = toggleAccountSyncService;
            this.id = string.Empty;
            this.vendorId = string.Empty;
            this.name = string.Empty;
            this.type = string.Empty;
            this.status = AccountStatus.Ok;
            this.last4 = string.Empty;
        }

        /// <summary>
        /// Chains to the main constructor first so the strings get empty defaults, then copies
        /// every property value, including the in-progress toggle flag.
        /// </summary>
        protected Account(Account account) : this(account.toggleAccountSyncService)
        {
            this.Id = account.Id;
            this.VendorId = account.VendorId;
            this.Name = account.Name;
            this.Type = account.Type;
            this.Balance = account.Balance;
            this.BalanceDate = account.BalanceDate;
            this.SuccessfulSynchronizationDate = account.SuccessfulSynchronizationDate;
            this.Sync = account.Sync;
            this.Status = account.Status;
            this.IsTogglingSync = account.IsTogglingSync;
            this.Last4 = account.Last4;
        }

        public string Id
        {
            get => this.id;
            set => this.SetProperty(ref this.id, value);
        }
        public string VendorId
        {
            get => this.vendorId;
            set => this.SetProperty(ref this.vendorId, value);
        }
        public string Name
        {
            get => this.name;
            set => this.SetProperty(ref this.name, value);
        }
        public string Type
        {
            get => this.type;
            set => this.SetProperty(ref this.type, value);
        }
        public decimal? Balance
        {
            get => this.balance;
            set => this.SetProperty(ref this.balance, value);
        }
        public DateTime? BalanceDate
        {
            get => this.balanceDate;
            set {
                if (this.SetProperty(ref this.balanceDate, value))
                {
                    // LastUpdatedAt falls back to this date, so its listeners must hear the change
                    // too; nothing is raised when the value is unchanged.
                    this.OnPropertyChanged(nameof(this.LastUpdatedAt));
                }
            }
        }
        public DateTime? SuccessfulSynchronizationDate
        {
            get => this.successfulSynchronizationDate;
            init
            {
                if (this.SetProperty(ref this.successfulSynchronizationDate, value))
                {
                    this.OnPropertyChanged(nameof(this.LastUpdatedAt));
                }
            }
        }
        public bool Sync
        {
            get => this.sync;
            set => this.SetProperty(ref this.sync, value);
        }
        public AccountStatus Status
        {
            get => this.status;
            set => this.SetProperty(ref this.status, value);
        }
        public string Last4
        {
            get => this.last4;
            set => this.SetProperty(ref this.last4, value);
        }

        /// <summary>
        /// The sync date wins whenever it has a value. For example, a null sync date with a set
        /// balance date gives the balance date, and both null gives null.
        /// </summary>
        public DateTime? LastUpdatedAt => this.SuccessfulSynchronizationDate ?? this.BalanceDate;
        
        /// <summary>
        /// Has no access modifier, so it is private; it is read here and through the source
        /// instance in the copy constructor.
        /// </summary>
        bool IsTogglingSync
        {
            get => this.isTogglingSync;
            set => this.SetProperty(ref this.isTogglingSync, value);
        }
        
        public async Task SetSyncStatusAsync(bool syncStatus)
        {
            // Returns without calling the service when the account is already in the requested
            // state.
            if (Sync == syncStatus)
                return;

            this.IsTogglingSync = true;
            bool synchronizationStatus;
            if (syncStatus)
            {
                synchronizationStatus = await this.toggleAccountSyncService.EnableHarvestingAsync(this.Id);
            }
            else
            {
                synchronizationStatus = await this.toggleAccountSyncService.DisableHarvestingAsync(this.Id);
            }

            // Stores the service's answer rather than syncStatus, so a false result when enabling
            // leaves Sync false. If the service throws, the exception reaches the caller and
            // neither Sync nor IsTogglingSync is reassigned.
            this.Sync = synchronizationStatus;
            this.IsTogglingSync = false;
        }
    }
}
