/*
 * Groups one institution's accounts and rolls their status and update time up to the group level.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Domains.BankConnect.Models
{
    public class AccountGroup: List<Account>
    {
        public string Id { get; init; }
        public string Name { get; init; }
        public string FixUrl { get; set; }
        public bool IsProcessing { get; init; }
        /// <summary>
        /// Reports the first non-Ok account status in list order; an empty group counts as Ok.
        /// </summary>
        public AccountStatus Status => this.FirstOrDefault(account => account.Status != AccountStatus.Ok)?.Status ?? AccountStatus.Ok;
        public DateTime? LastUpdatedAt => this.Count > 0 ? this.Max(account => account.LastUpdatedAt) : null;
    }
}
