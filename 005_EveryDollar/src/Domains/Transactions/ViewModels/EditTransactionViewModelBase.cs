/*
 * Backs a transaction edit screen as a validating view model, holding the amount, date, merchant
 * and other fields plus a list of allocation view models checked against the amount. Changing the
 * amount or any allocation amount recomputes AmountLeftToAllocate and revalidates the allocation
 * list; allocation changes are debounced first. Subclasses supply the loading, saving and
 * deleting, and the public async wrappers set the busy flags around that work. PopulateTransaction
 * copies the edited state into a transaction record with a signed amount.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.Budget;
using EveryDollar.Common.Validators;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Allocations.Models;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Transactions.ViewModels;

public abstract class EditTransactionViewModelBase : ObservableValidator, IDisposable
{
	private readonly ITransactionSuggestionService transactionSuggestionService;
	private readonly IAppFeatures appFeatures;
	private DateTime date;
	private decimal? absoluteAmount;
	private string merchant;
	private string? description;
	private string? checkNumber;
	private string? note;
	private TransactionType transactionType;
	/// <summary>
	/// Only written through the private setter from SumAmountLeftToAllocate, so it never goes below
	/// zero.
	/// </summary>
	private decimal amountLeftToAllocate;
	private bool isLoading;
	private bool isLoadingDescription;
	private Suggestion suggestion;

	protected EditTransactionViewModelBase(
		ITransactionSuggestionService transactionSuggestionService,
		IAppFeatures appFeatures)
	{
		this.appFeatures = appFeatures;
		this.transactionSuggestionService = transactionSuggestionService;
		// The read-only wrapper exposes the private allocations collection, so bindings see
		// changes made by AddAllocations and RemoveAllocation while outside code cannot edit the
		// list.
		AllocationViewModels = new ReadOnlyObservableCollection<AllocationViewModel>(allocations);
		RemoveAllocationCommand = new RelayCommand<AllocationViewModel>(RemoveAllocation);
		SetAllocationAmountRemainingCommand = new RelayCommand(AllocationAmountRemaining);
		SpentCommand = new RelayCommand(() => TransactionType = TransactionType.Expense);
		EarnedCommand = new RelayCommand(() => TransactionType = TransactionType.Income);
	}

	public DateTime Date
	{
		get => date;
		set => SetProperty(ref date, value);
	}

	[ValidateNotZero]
	public decimal AbsoluteAmount
	{
		// A null backing value reads as 0, which the ValidateNotZero rule rejects.
		get => absoluteAmount ?? 0M;
		set
		{
			// The third argument validates the new value; the remaining amount is recomputed only
			// when the value actually changed.
			if (SetProperty(ref absoluteAmount, value, true))
			{
				SumAmountLeftToAllocate();
			}
		}
	}

	public string Merchant
	{
		get => merchant;
		set
		{
			SetProperty(ref merchant, value);
			// Runs on every assignment, even an unchanged one, so the suggestion is refreshed each
			// time.
			SetSuggestion();
		}
	}

	public Suggestion Suggestion
	{
		get => suggestion;
		set
		{
			if (SetProperty(ref suggestion, value))
			{
				OnPropertyChanged(nameof(ShowSuggestion));
			}
		}
	}

	public string? Description
	{
		get => description;
		set => SetProperty(ref description, value);
	}

	public string? CheckNumber
	{
		get => checkNumber;
		set => SetProperty(ref checkNumber, value);
	}

	public string? Note
	{
		get => note;
		set => SetProperty(ref note, value);
	}

	public decimal AmountLeftToAllocate
	{
		get => amountLeftToAllocate;
		private set
		{
			SetProperty(ref amountLeftToAllocate, value);
		}
	}

	public TransactionType TransactionType
	{
		get => transactionType;
		set
		{
			if (SetProperty(ref transactionType, value))
			{
				OnPropertyChanged(nameof(TransactionSourceLabel));
			}
		}
	}

	public bool IsLoadingDescription
	{
		get => isLoadingDescription;
		set => SetProperty(ref isLoadingDescription, value);
	}

	public bool IsLoading
	{
		get => isLoading;
		set => SetProperty(ref isLoading, value);
	}

	public abstract bool IsExistingTransaction { get; }

	/// <summary>
	/// Every type other than Expense, Income included, shows "Source".
	/// </summary>
	public string TransactionSourceLabel => TransactionType is not TransactionType.Expense
		? "Source"
		: "Merchant";

	public bool ShowAllocationList => AllocationViewModels.Count > 0;

	/// <summary>
	/// The suggestion shows only when the feature flag is on and the service returned one.
	/// </summary>
	public bool ShowSuggestion => appFeatures.AreTransactionDetailSuggestionsEnabled && Suggestion != null;

	[ValidateZeroBalanceAllocations]
	[ValidateAllocationsSumEqualsAmount]
	public ReadOnlyObservableCollection<AllocationViewModel> AllocationViewModels { get; }

	public IRelayCommand<AllocationViewModel> RemoveAllocationCommand { get; }

	public IRelayCommand SetAllocationAmountRemainingCommand { get; }

	public IRelayCommand SpentCommand { get; }

	public IRelayCommand EarnedCommand { get; }

	private readonly BatchObservableCollection<AllocationViewModel> allocations = new();

	public async Task DeleteAsync(CancellationToken cancellationToken)
	{
		IsLoading = true;
		try
		{
			await DeletingAsync(cancellationToken);
		}
		finally
		{
			IsLoading = false;
		}
	}

	public async Task LoadAsync(CancellationToken cancellationToken)
	{
		try
		{
			IsLoadingDescription = true;
			await LoadingAsync(cancellationToken);
		}
		finally
		{
			IsLoadingDescription = false;
		}
	}

	private bool isSaveRunning;
	private bool hasSuccessfulSave;

	public async Task SaveAsync(CancellationToken cancellationToken)
	{
		// After one successful save every later call returns without saving, and a call made while
		// a save runs is dropped; if SavingAsync throws, hasSuccessfulSave stays false, so a retry
		// goes through.
		if (isSaveRunning || hasSuccessfulSave)
			return;

		IsLoading = true;
		isSaveRunning = true;

		try
		{
			await SavingAsync(cancellationToken);
			hasSuccessfulSave = true;
		}
		finally
		{
			IsLoading = false;
			isSaveRunning = false;
		}
	}

	public void AddAllocations(IEnumerable<AllocationModel> incomingAllocations, bool focusOnFirst = false)
	{
		// Handlers come off every current item here and go back on each kept item below, so a
		// reused view model ends up with exactly one subscription.
		foreach (var itemToRemove in allocations)
		{
			itemToRemove.PropertyChanged -= OnAllocationPropertyChanged;
		}

		var newAllocations = incomingAllocations.Select((allocation, i) =>
		{
			// An existing view model with the same BudgetItemId is reused and keeps its state;
			// otherwise one is built from the incoming model.
			var a = allocations.FirstOrDefault(a => a.BudgetItemId == allocation.BudgetItemId) ?? new AllocationViewModel(allocation);

			if (i == 0 & focusOnFirst)
			{
				a.FocusOnLoad = true;
			}

			a.PropertyChanged += OnAllocationPropertyChanged;

			return a;
		});

		allocations.Reset(newAllocations);
		SumAmountLeftToAllocate();
		OnPropertyChanged(nameof(ShowAllocationList));
	}

	public string GetShareTransactionMessage()
	{
		var languageAdjustedMerchant = TransactionType is TransactionType.Expense
			? string.IsNullOrWhiteSpace(Merchant) ? "spent" : $"spent at {Merchant}"
			: string.IsNullOrWhiteSpace(Merchant) ? "received" : $"received from {Merchant}";

		// The date prints as month and day without leading zeros, e.g. March 4 as 3/4.
		var message = $"{Math.Abs(AbsoluteAmount).ToCurrencyString()} {languageAdjustedMerchant} on {Date:M/d}";		

		return message;
	}

	protected Models.Transaction PopulateTransaction(Models.Transaction transaction)
	{
		var amount = AbsoluteAmount;
		// Income keeps the amount positive; any other type stores it negated, so an expense of 40
		// is saved as -40.
		transaction = transaction with
		{
			Amount = TransactionType == Transactions.TransactionType.Income
				? amount
				: -amount,
			Date = Date,
			Merchant = Merchant,
			Description = Description ?? string.Empty,
			CheckNumber = CheckNumber,
			Note = Note,
			Allocations =
			[
				.. AllocationViewModels
					.Select(a => a.GetAllocation(TransactionType, Merchant))
			]
		};
		// A lone allocation is overwritten with the signed transaction amount, so it matches the
		// transaction whatever it held.
		if (transaction.Allocations.Count == 1)
		{
			transaction.Allocations[0].Amount = transaction.Amount;
		}
		return transaction;
	}

	private void RemoveAllocation(AllocationViewModel? allocationViewModel)
	{
		allocationViewModel.PropertyChanged -= OnAllocationPropertyChanged;
		allocations.Remove(allocationViewModel);
		// The allocation rules are checked again after the removal.
		ValidateProperty(AllocationViewModels, nameof(AllocationViewModels));
		OnPropertyChanged(nameof(ShowAllocationList));
	}

	private void OnAllocationPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Only amount changes matter, and they go through the debounce instead of recomputing at
		// once.
		if (e.PropertyName == nameof(AllocationViewModel.AbsoluteAmount))
		{
			AllocationAmountChangedThrottle();
		}
	}

	private void AllocationAmountRemaining()
	{
		new ElementTapped
		{
			Element = "AllocationKeyboardBar",
			Screen = "TransactionDetails"
		}.Track();

		// The remainder is filled in only when exactly one allocation is still zero: amount 100
		// with allocations 60, 0 and 15 sets the zero one to 25, while two zero allocations change
		// nothing.
		if (allocations.Count(a => a.AbsoluteAmount == 0M) == 1)
		{
			allocations.First(a =>
				a.AbsoluteAmount == 0M
			).AbsoluteAmount = AmountLeftToAllocate;
		}
	}

	protected abstract Task LoadingAsync(CancellationToken cancellationToken);

	protected abstract Task DeletingAsync(CancellationToken cancellationToken);

	protected abstract Task SavingAsync(CancellationToken cancellationToken);

	private void SumAmountLeftToAllocate()
	{
		// Amount 100 with allocations 60 and 30 leaves 10; allocations totalling 120 give -20,
		// which shows as 0.
		var remaining = AbsoluteAmount - allocations.Sum(a => a.AbsoluteAmount);

		AmountLeftToAllocate = remaining < 0 ? 0 : Math.Abs(remaining);

		ValidateProperty(AllocationViewModels, nameof(AllocationViewModels));
	}

	/// <summary>
	/// Applies only with two or more allocations, whose amounts must sum to within 0.01 of the
	/// transaction amount, so 50 against 25 and 24.995 passes.
	/// </summary>
	private sealed class ValidateAllocationsSumEqualsAmount : ValidationAttribute
	{
		protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
		{
			var editTransactionViewModel = (EditTransactionViewModelBase)validationContext.ObjectInstance;

			bool allocationsAreEqual()
			{
				var allocationsSum = editTransactionViewModel.AllocationViewModels.Sum(a => a.AbsoluteAmount);
				return Math.Abs(allocationsSum - editTransactionViewModel.AbsoluteAmount) < 0.01M;
			}

			if (editTransactionViewModel.AllocationViewModels.Count > 1 && !allocationsAreEqual())
			{
				return new ValidationResult("Allocations must equal transaction amount");
			}

			return ValidationResult.Success;
		}
	}

	/// <summary>
	/// With two or more allocations any zero amount fails; a single zero allocation is allowed.
	/// </summary>
	private sealed class ValidateZeroBalanceAllocations : ValidationAttribute
	{
		protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
		{
			var editTransactionViewModel = (EditTransactionViewModelBase)validationContext.ObjectInstance;

			if (editTransactionViewModel.AllocationViewModels.Count > 1 &&
			    !editTransactionViewModel.AllocationViewModels.All(a => a.AbsoluteAmount != 0))
			{
				return new ValidationResult("Allocations cannot equal zero");
			}

			return ValidationResult.Success;
		}
	}

	private CancellationTokenSource throttleCts = new();

	/// <summary>
	/// Each call swaps in a new token source and cancels the previous pending delay, so only the
	/// last amount edit within 500 ms recomputes; edits at 0 ms and 300 ms give one recompute near
	/// 800 ms. All exceptions are caught, so none leave this async void method.
	/// </summary>
	private async void AllocationAmountChangedThrottle()
	{
		var localCts = new CancellationTokenSource();
		var oldCts = Interlocked.Exchange(ref throttleCts, localCts);

		try
		{
			oldCts.Cancel();
			oldCts.Dispose();

			await Task.Delay(TimeSpan.FromMilliseconds(500), localCts.Token);

			// Skips the recompute if a newer call replaced the token source after this delay
			// ended.
			if (localCts == throttleCts)
			{
				SumAmountLeftToAllocate();
			}
		}
		catch (TaskCanceledException)
		{
			// ignore
		}
		catch (Exception)
		{
		}
	}

	private void SetSuggestion()
	{
		Suggestion = transactionSuggestionService.GetSuggestion(Merchant);
	}

	public void Dispose()
	{
		// Earlier token sources were disposed as they were replaced, so only the current one
		// remains to release.
		throttleCts.Dispose();
		GC.SuppressFinalize(this);
	}
}
