/*
 * Offers up to three merchant names from past transactions that fuzzily match the merchant being
 * typed on an edit screen. The constructor builds the list of earlier merchants once, then
 * recomputes suggestions when the edit view model reports a Merchant change or editing starts or
 * stops. Choosing a suggestion writes it to the edit view model's Merchant, which triggers a new
 * round.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.Models;
using FuzzySharp;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class MerchantSuggestionsViewModel : ObservableObject
{
	private readonly EditTransactionViewModelBase editTransactionViewModel;
	private readonly List<Merchant> availableMarchents;
	private bool isEditingMerchant;
	private string suggestion1Text;
	private string suggestion2Text;
	private string suggestion3Text;
	private bool suggestionsAvailable;

	public MerchantSuggestionsViewModel(EditTransactionViewModelBase editTransactionViewModel,
		ITransactionsModel transactionsModel)
	{
		SuggestionSelectedCommand = new RelayCommand<string?>(ProcessSuggestion);
		this.editTransactionViewModel = editTransactionViewModel;

		// Search terms are trimmed and lower-cased, and empty ones or ones starting with '[' are
		// dropped; Distinct compares both record fields, so "Cafe" and "cafe" stay separate.
		availableMarchents = transactionsModel
			.Transactions
			.Select(t => new Merchant(t.Merchant, t.Merchant?.Trim().ToLower()))
			.Where(m => !string.IsNullOrEmpty(m.SearchTerm) && !m.SearchTerm.StartsWith('['))
			.Distinct()
			.ToList();

		SetSuggestions();

		if (editTransactionViewModel is null)
		{
			throw new InvalidOperationException("EditTransactionViewModel cannot be null");
		}

		editTransactionViewModel
			.PropertyChanged += (_, e) =>
			{
				// nameof(Merchant) yields "Merchant", the same name as the edit view model's
				// property.
				if (e.PropertyName == nameof(Merchant))
				{
					SetSuggestions();
				}
			};
	}

	public IRelayCommand<string?> SuggestionSelectedCommand { get; }

	/// <summary>
	/// Visible while editing or while no merchant is set.
	/// </summary>
	public bool IsMerchantEntryVisible => IsEditingMerchant || string.IsNullOrEmpty(editTransactionViewModel?.Merchant);

	public bool MerchantKeyboardShown =>
		IsEditingMerchant && SuggestionsAvailable;

	public bool SuggestionsAvailable
	{
		get => suggestionsAvailable;
		private set
		{
			if (SetProperty(ref suggestionsAvailable, value))
			{
				OnPropertyChanged(nameof(MerchantKeyboardShown));
			}
		}
	}

	public bool IsEditingMerchant
	{
		get => isEditingMerchant;
		set
		{
			if (SetProperty(ref isEditingMerchant, value))
			{
				OnPropertyChanged(nameof(MerchantKeyboardShown));
				OnPropertyChanged(nameof(IsMerchantEntryVisible));
				SetSuggestions();
			}
		}
	}

	public string Suggestion1Text
	{
		get => suggestion1Text;
		set => SetProperty(ref suggestion1Text, value);
	}

	public string Suggestion2Text
	{
		get => suggestion2Text;
		set => SetProperty(ref suggestion2Text, value);
	}

	public string Suggestion3Text
	{
		get => suggestion3Text;
		set => SetProperty(ref suggestion3Text, value);
	}

	private void SetSuggestions()
	{
		var merchant = editTransactionViewModel?.Merchant?.ToLower() ?? string.Empty;

		// Scores come from FuzzySharp's WeightedRatio on a 0 to 100 scale; only scores of 50 or
		// more count, and the best three are kept.
		var topSuggestions = availableMarchents
			.Select(m => new Suggestion(m.Name, Fuzz.WeightedRatio(m.SearchTerm, merchant)))
			.Where(s => s.Score >= 50)
			.OrderByDescending(s => s.Score)
			.Take(3)
			.ToList();


		// Suggestion2Text takes the best match, Suggestion1Text the second and Suggestion3Text the
		// third; ranks that are missing become null.
		Suggestion1Text = topSuggestions
			.ElementAtOrDefault(1)?
			.Merchant;

		Suggestion2Text = topSuggestions
			.ElementAtOrDefault(0)?
			.Merchant;

		Suggestion3Text = topSuggestions
			.ElementAtOrDefault(2)?
			.Merchant;

		SuggestionsAvailable = topSuggestions.Count > 0;
	}

	private void ProcessSuggestion(string? suggestion)
	{
		if (string.IsNullOrEmpty(suggestion))
		{
			return;
		}

		if (editTransactionViewModel is null)
		{
			throw new InvalidOperationException("EditTransactionViewModel cannot be null");
		}

		editTransactionViewModel.Merchant = suggestion;
	}

	private record Suggestion(string Merchant, int Score);

	private record Merchant(string Name, string SearchTerm);
}
