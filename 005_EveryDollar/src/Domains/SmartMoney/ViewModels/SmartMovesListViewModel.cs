/*
 * Splits the recommendations held by the injected model into three lists by status, and formats
 * its monthly and one-time margins as whole-dollar text, exposing each as a bindable property. The
 * constructor fills every value once, then subscribes to the model's PropertyChanged. Later
 * changes to Recommendations, MonthlyMargin or OneTimeMargin then recompute only the matching
 * part, and Dispose removes that subscription.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
	public sealed class SmartMovesListViewModel : ObservableObject, IDisposable
	{
		private readonly IRecommendationsModel recommendationsModel;

		private bool hasAvailableRecommendations;
		private bool hasCommittedRecommendations;
		private bool hasCompletedRecommendations;
		private List<IRecommendationModel> availableRecommendations = new();
		private List<IRecommendationModel> committedRecommendations = new();
		private List<IRecommendationModel> completedRecommendations = new();
		private string monthlyMarginText = string.Empty;
		private string oneTimeMarginText = string.Empty;

		public SmartMovesListViewModel(IRecommendationsModel recommendationsModel)
		{
			this.recommendationsModel = recommendationsModel;
			// Initialize runs before the subscription, so the view gets the model's current values
			// even if the model never raises a change event.
			Initialize();
			this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
		}

		public bool HasAvailableRecommendations
		{
			get => hasAvailableRecommendations;
			private set => SetProperty(ref hasAvailableRecommendations, value);
		}

		public bool HasCommittedRecommendations
		{
			get => hasCommittedRecommendations;
			private set => SetProperty(ref hasCommittedRecommendations, value);
		}

		public bool HasCompletedRecommendations
		{
			get => hasCompletedRecommendations;
			private set => SetProperty(ref hasCompletedRecommendations, value);
		}

		public List<IRecommendationModel> AvailableRecommendations
		{
			get => availableRecommendations;
			private set => SetProperty(ref availableRecommendations, value);
		}

		public List<IRecommendationModel> CommittedRecommendations
		{
			get => committedRecommendations;
			private set => SetProperty(ref committedRecommendations, value);
		}

		public List<IRecommendationModel> CompletedRecommendations
		{
			get => completedRecommendations;
			private set => SetProperty(ref completedRecommendations, value);
		}

		public string MonthlyMarginText
		{
			get => monthlyMarginText;
			private set => SetProperty(ref monthlyMarginText, value);
		}

		public string OneTimeMarginText
		{
			get => oneTimeMarginText;
			private set => SetProperty(ref oneTimeMarginText, value);
		}

		public void Dispose()
		{
			// Without this, the model's event keeps a reference to this instance and keeps calling
			// its handler after disposal.
			recommendationsModel.PropertyChanged -= OnRecommendationsModelPropertyChanged;
		}

		private void Initialize()
		{
			UpdateRecommendationInformation();
			UpdateMonthlyMarginText();
			UpdateOneTimeMarginText();
		}

		private void OnRecommendationsModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Property names that match none of the three branches are ignored, and each branch
			// refreshes only the values derived from that one model property.
			if (e.PropertyName == nameof(recommendationsModel.Recommendations))
			{
				UpdateRecommendationInformation();
			}
			else if (e.PropertyName == nameof(recommendationsModel.MonthlyMargin))
			{
				UpdateMonthlyMarginText();
			}
			else if (e.PropertyName == nameof(recommendationsModel.OneTimeMargin))
			{
				UpdateOneTimeMarginText();
			}
		}

		private void UpdateRecommendationInformation()
		{
			// Available is the complement of the other two filters, so any status other than
			// Committed or Completed lands here and each recommendation ends up in exactly one
			// list. For example, statuses Committed, Completed and one other give three lists of
			// one item each. A new list is built every time, so SetProperty raises a change even
			// when the contents are the same.
			AvailableRecommendations = recommendationsModel.Recommendations.Where((r) => r.Status is not RecommendationTaskStatus.Committed and not RecommendationTaskStatus.Completed).ToList();
			CommittedRecommendations = recommendationsModel.Recommendations.Where((r) => r.Status is RecommendationTaskStatus.Committed).ToList();
			CompletedRecommendations = recommendationsModel.Recommendations.Where((r) => r.Status is RecommendationTaskStatus.Completed).ToList();

			// The flags are set after the lists are replaced, so they always match the lists just
			// published, and an empty Recommendations sequence sets all three to false.
			HasAvailableRecommendations = AvailableRecommendations.Count != 0;
			HasCommittedRecommendations = CommittedRecommendations.Count != 0;
			HasCompletedRecommendations = CompletedRecommendations.Count != 0;
		}

		private void UpdateMonthlyMarginText()
		{
			MonthlyMarginText = recommendationsModel.MonthlyMargin.ToWholeDollarCurrencyString();
		}

		private void UpdateOneTimeMarginText()
		{
			OneTimeMarginText = recommendationsModel.OneTimeMargin.ToWholeDollarCurrencyString();
		}
	}
}
