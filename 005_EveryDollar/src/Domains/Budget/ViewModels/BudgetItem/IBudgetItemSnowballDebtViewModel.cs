/*
 * Edits or creates a snowball debt through bindable fields, per-field error flags and unfocus
 * commands for validation, and saves it asynchronously.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using System;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

/// <summary>
/// Implementing INotifyDataErrorInfo lets bindings read validation errors, and owners are expected
/// to dispose it.
/// </summary>
public interface IBudgetItemSnowballDebtViewModel : INotifyDataErrorInfo, INotifyPropertyChanged, IDisposable
{
    bool IsCreatingDebt { get; }
    DebtType DebtType { get; set; }
    string Label { get; set; }
    /// <summary>
    /// The numeric fields are nullable, so an empty entry can be told apart from zero.
    /// </summary>
    decimal? MinimumPayment { get; set; }
    decimal? Balance { get; set; }
    decimal? OriginalBalance { get; set; }
    decimal? InterestRate { get; set; }
    bool LabelHasError { get; set; }
    bool MinimumPaymentHasError { get; set; }
    bool OriginalBalanceHasError { get; set; }
    IRelayCommand UnfocusLabelCommand { get; }
    IRelayCommand UnfocusMinimumPaymentCommand { get; }
    IRelayCommand UnfocusOriginalBalanceCommand { get; }
    decimal TotalPaidOff { get; }
    bool IsOutdatedBalance { get; }
    bool IsLoading { get; }

    Task SaveSnowballDebtAsync(CancellationToken cancellationToken);
}
