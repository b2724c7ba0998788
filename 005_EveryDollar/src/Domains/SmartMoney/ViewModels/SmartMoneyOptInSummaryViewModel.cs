/*
 * Backs the opt-in summary screen by turning the user's stored profile answers into display text,
 * an icon name, an icon color and a screen name. LoadAsync asks the profile model to load. The
 * model's Profile change event then makes this view model re-raise its derived properties so bound
 * views refresh. Next saves enrollment and navigates to the personalized plan page, and Cancel
 * returns to the root page; both send failures to the error handler. The constructor subscribes to
 * the profile model, so Dispose must be called to detach that handler and let this instance be
 * released.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.EveryDollarUserProfile;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed partial class SmartMoneyOptInSummaryViewModel : ObservableObject, IDisposable
{
    private readonly IErrorHandler errorHandler;
    private readonly INavigationService navigationService;
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    private readonly IEveryDollarUserProfileModel everyDollarUserProfileModel;

    public SmartMoneyOptInSummaryViewModel(
        IErrorHandler errorHandler,
        INavigationService navigationService,
        ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel,
        IEveryDollarUserProfileModel everyDollarUserProfileModel)
    {
        this.errorHandler = errorHandler;
        this.navigationService = navigationService;
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
        this.everyDollarUserProfileModel = everyDollarUserProfileModel;
        this.everyDollarUserProfileModel.PropertyChanged += OnEveryDollarUserProfilePropertyChanged;
    }

    /// <summary>
    /// A null profile, a null motivation or any unlisted value maps to an empty string, so the view
    /// shows no text instead of failing.
    /// </summary>
    public string GetOutOfDebtMotivationMessage => everyDollarUserProfileModel.Profile?.GetOutOfDebtMotivation switch
    {
        GetOutOfDebtMotivation.StopLivingPaycheckToPaycheck => "I want to stop living paycheck to paycheck.",
        GetOutOfDebtMotivation.BuildWealth => "I want to build wealth.",
        GetOutOfDebtMotivation.RetireComfortably => "I want to retire comfortably.",
        GetOutOfDebtMotivation.HaveFun => "I want to spend more on fun things.",
        _ => ""
    };

    /// <summary>
    /// A missing profile or an unlisted estimate likewise yields an empty string.
    /// </summary>
    public string GetOutOfDebtEstimateMessage => everyDollarUserProfileModel.Profile?.DebtPayoffTimeframeEstimate switch
    {
        DebtPayoffTimeframeEstimate.LessThanOneYear => "I think it’ll take me less than 1 year to get out of debt.",
        DebtPayoffTimeframeEstimate.OneToTwoYears => "I think it’ll take me 1 – 2 years to get out of debt.",
        DebtPayoffTimeframeEstimate.TwoToThreeYears => "I think it’ll take me 2 – 3 years to get out of debt.",
        DebtPayoffTimeframeEstimate.ThreeToFiveYears => "I think it’ll take me 3 – 5 years to get out of debt.",
        DebtPayoffTimeframeEstimate.FiveYearsOrMore => "I think it’ll take me over 5 years to get out of debt.",
        _ => string.Empty,
    };

    /// <summary>
    /// Only an explicit NoCommitment answer selects the alternate screen name; a missing
    /// profile or commitment counts as the normal screen.
    /// </summary>
    public string ScreenName =>
        everyDollarUserProfileModel.Profile?.DailyLessonCommitment == DailyLessonCommitment.NoCommitment
            ? "SmartMoneyOptInNoDailyLessonCommitment"
            : "SmartMoneyOptIn";

    public string DailyCommitmentMessage => everyDollarUserProfileModel.Profile?.DailyLessonCommitment switch
    {
        DailyLessonCommitment.FiveMinutes => "I can commit to 5 minutes a day to daily lessons.",
        DailyLessonCommitment.TenMinutes => "I can commit to 10 minutes a day to daily lessons.",
        DailyLessonCommitment.FifteenMinutes => "I can commit to 15 minutes a day to daily lessons.",
        DailyLessonCommitment.NoCommitment => "I can’t commit time every day.",
        _ => string.Empty
    };

    /// <summary>
    /// A missing commitment is shown the same way as NoCommitment, with the no-entry icon.
    /// </summary>
    public string DailyCommitmentIcon => everyDollarUserProfileModel.Profile?.DailyLessonCommitment is null or DailyLessonCommitment.NoCommitment ? "no_entry" : "check_filled";

    /// <summary>
    /// This uses the same null-or-NoCommitment test as the icon, so gray always pairs with no_entry
    /// and brand blue with check_filled.
    /// </summary>
    public RdsColors DailyCommitmentIconColor => everyDollarUserProfileModel.Profile?.DailyLessonCommitment is null or DailyLessonCommitment.NoCommitment ? RdsColors.ColorNeutralGray : RdsColors.ColorBrandBlue;

    /// <summary>
    /// Notifications for the messages come from the Profile change handler below, not from this
    /// method.
    /// </summary>
    public async Task LoadAsync()
    {
        await everyDollarUserProfileModel.LoadAsync(System.Threading.CancellationToken.None);
    }

    public void Dispose()
    {
        everyDollarUserProfileModel.PropertyChanged -= OnEveryDollarUserProfilePropertyChanged;
    }

    private void OnEveryDollarUserProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IEveryDollarUserProfileModel.Profile))
        {
            OnPropertyChanged(nameof(GetOutOfDebtMotivationMessage));
            OnPropertyChanged(nameof(GetOutOfDebtEstimateMessage));
            OnPropertyChanged(nameof(DailyCommitmentMessage));
            OnPropertyChanged(nameof(DailyCommitmentIcon));
            OnPropertyChanged(nameof(DailyCommitmentIconColor));
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        try
        {
            // Both tasks start before either is awaited, so navigation does not wait for the save.
            // Task.WhenAll then waits for both. If either fails, the exception goes to the error
            // handler, possibly after the page has already changed.
            var enrollTask = smartMoneyEnrollmentModel.SaveAsync(true, System.Threading.CancellationToken.None);
            var navigateTask = navigationService.GoToAsync("GetYourPersonalizedPlanPage", true);

            await Task.WhenAll(enrollTask, navigateTask);
        }
        catch (Exception e)
        {
            await errorHandler.HandleErrorAsync(e);
        }
    }

    [RelayCommand]
    private async Task Cancel()
    {
        try
        {
            // This uses the global Shell navigation instead of the injected navigation service,
            // and pops every page above the root without animation.
            await Shell.Current.Navigation.PopToRootAsync(false);
        }
        catch (Exception e)
        {
            await errorHandler.HandleErrorAsync(e);
        }
    }
}
