using Syncfusion.Maui.DataSource.Extensions;
using System;
using System.Collections.Generic;

namespace EveryDollar.Domains.Transactions.Pages;

/// <summary>
/// Provides custom ordering for the results of grouping transactions
/// by date
/// </summary>
public class TransactionGroupComparer : IComparer<GroupResult>
{
    /// <summary>
    /// Orders DateTimes such that the most recent is first
    /// </summary>
    public int Compare(GroupResult x, GroupResult y)
    {
        // Both keys must be DateTime values, otherwise the cast throws InvalidCastException.
        var xDate = (DateTime)x.Key;
        var yDate = (DateTime)y.Key;
        // The comparison is negated to sort newest first, for example March 5 before March 2.
        return -xDate.CompareTo(yDate);
    }
}
