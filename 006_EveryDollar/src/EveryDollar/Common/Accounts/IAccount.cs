/*
 * Describes an account with editable id, vendor id, name and last four digits, read-only type,
 * balance and sync flag, and an async call that changes the sync status.
 */
using System;
using System.Threading.Tasks;

namespace EveryDollar.Common.Accounts;

public interface IAccount
{
    string Id { get; set; }
    string VendorId { get; set; }
    string Name { get; set; }
    string Last4 { get; set; }
    DateTime? LastUpdatedAt { get; }
    string Type { get; }
    bool Sync { get; }
    decimal? Balance { get; }
    DateTime? BalanceDate { get; }

    Task SetSyncStatusAsync(bool status);
}
