/*
 * Shared base for snowball debt view models that add or edit a debt, holding the form fields with
 * data-annotation validation. Label, DebtType, Balance and InterestRate validate on every set.
 * MinimumPayment and OriginalBalance validate only when their unfocus commands run. The unfocus
 * commands for those two fields and for Label copy the validation result into a HasError flag the
 * view can bind to. Subclasses decide whether a debt is being created and how it is saved, and
 * they may override the paid-off total and the outdated-balance flag.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common.Validators;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Validators;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public abstract class BudgetItemSnowballDebtViewModelBase : ObservableValidator, IBudgetItemSnowballDebtViewModel
{
	private bool disposed;
	
	private DebtType debtType;
	private string? label;
	private decimal? minimumPayment;
	private decimal? balance;
	private decimal? originalBalance;
	private decimal? interestRate;
	private bool minimumPaymentHasError;
	private bool originalBalanceHasError;
	private bool labelHasError;
	private bool isLoading;

	public abstract bool IsCreatingDebt { get; }
	public abstract Task SaveSnowballDebtAsync(CancellationToken cancellationToken);

	protected BudgetItemSnowballDebtViewModelBase()
	{
		UnfocusLabelCommand = new RelayCommand(ValidateLabel);
		UnfocusMinimumPaymentCommand = new RelayCommand(ValidateMinimumPayment);
		UnfocusOriginalBalanceCommand = new RelayCommand(ValidateOriginalBalance);
	}

	public IRelayCommand UnfocusLabelCommand { get; }

	public IRelayCommand UnfocusMinimumPaymentCommand { get; }

	public IRelayCommand UnfocusOriginalBalanceCommand { get; }

	public bool IsLoading
	{
		get => isLoading;
		protected set => SetProperty(ref isLoading, value);
	}

	/// <summary>
	/// The third SetProperty argument validates on every set, so Label's errors update as the user
	/// types, while LabelHasError updates only on unfocus.
	/// </summary>
	[RequiredString]
	public string? Label
	{
		get => label;
		set => SetProperty(ref label, value, true);
	}

	[Required]
	public DebtType DebtType
	{
		get => debtType;
		set => SetProperty(ref debtType, value, true);
	}

	/// <summary>
	/// No validate argument is passed here, so this rule runs only through
	/// UnfocusMinimumPaymentCommand.
	/// </summary>
	[ValidateGreaterThanZero]
	public decimal? MinimumPayment
	{
		get => minimumPayment;
		set => SetProperty(ref minimumPayment, value);
	}

	[Required]
	public decimal? Balance
	{
		get => balance;
		set => SetProperty(ref balance, value, true);
	}

	/// <summary>
	/// The rule is given Balance's name; it runs only on unfocus, and Balance's setter validates
	/// only Balance, so a later Balance change does not re-check this property.
	/// </summary>
	[ValidateOriginalBalance(nameof(Balance))]
	public decimal? OriginalBalance
	{
		get => originalBalance;
		set => SetProperty(ref originalBalance, value);
	}

	public decimal? InterestRate
	{
		get => interestRate;
		set => SetProperty(ref interestRate, value, true);
	}

	public bool LabelHasError
	{
		get => labelHasError;
		set => SetProperty(ref labelHasError, value);
	}

	public bool MinimumPaymentHasError
	{
		get => minimumPaymentHasError;
		set => SetProperty(ref minimumPaymentHasError, value);
	}

	public bool OriginalBalanceHasError
	{
		get => originalBalanceHasError;
		set => SetProperty(ref originalBalanceHasError, value);
	}

	public virtual decimal TotalPaidOff => 0m;
	
	public virtual bool IsOutdatedBalance => false;

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Only records that disposal happened; repeated calls return early.
	/// </summary>
	private void Dispose(bool disposing)
	{
		if (disposed) return;

		disposed = true;
	}

	private void ValidateLabel()
	{
		ValidateProperty(Label, nameof(Label));
		// The flag reflects the errors recorded by the ValidateProperty call just above, true when
		// any remain for Label.
		LabelHasError = GetErrors(nameof(Label)).Any();
	}

	private void ValidateMinimumPayment()
	{
		ValidateProperty(MinimumPayment, nameof(MinimumPayment));
		MinimumPaymentHasError = GetErrors(nameof(MinimumPayment)).Any();
	}

	private void ValidateOriginalBalance()
	{
		ValidateProperty(OriginalBalance, nameof(OriginalBalance));
		OriginalBalanceHasError = GetErrors(nameof(OriginalBalance)).Any();
	}
}
