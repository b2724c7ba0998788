/*
 * Debug-only controls over Smart Money state. It reports and rewrites the enrollment flag through
 * the enrollment model, flips the preview setting in the settings repository, deletes the user's
 * profile through the BFF client, and resets recommendations to Available. The enrollment,
 * settings and delete calls have no try/catch here, so their exceptions reach the caller. The two
 * recommendation commands catch every exception and pass it to the error handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed partial class SmartMoneyDebugViewModel
{
    private const bool OptInValue = true;
    private const bool OptOutValue = false;

    private readonly IBffClient bffClient;
    private readonly IErrorHandler errorHandler;
    private readonly ISettingsRepository settingsRepository;
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    private readonly IRecommendationsModel recommendationsModel;

    public SmartMoneyDebugViewModel(
        IBffClient bffClient,
        IErrorHandler errorHandler,
        ISettingsRepository settingsRepository,
        ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel,
        IRecommendationsModel recommendationsModel)
    {
        this.bffClient = bffClient;
        this.errorHandler = errorHandler;
        this.settingsRepository = settingsRepository;
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
        this.recommendationsModel = recommendationsModel;
    }

    /// <summary>
    /// This class raises no change notifications, so bound views see new values only when they read
    /// these properties again.
    /// </summary>
    public string SmartMoneyEnabledStatusText => smartMoneyEnrollmentModel.IsOptedIn.ToString();

    /// <summary>
    /// The "s" format writes the sortable yyyy-MM-ddTHH:mm:ss pattern.
    /// </summary>
    public string SmartMoneyOptedInDate => $"{smartMoneyEnrollmentModel.OptedInDate:s}";

    public bool IsSmartMoneyPreviewEnabled => settingsRepository.IsSmartMoneyPreviewEnabled;

    public async Task OptInAsync()
    {
        await smartMoneyEnrollmentModel.SaveAsync(OptInValue, System.Threading.CancellationToken.None);
    }

    public async Task OptOutAsync()
    {
        await smartMoneyEnrollmentModel.SaveAsync(OptOutValue, System.Threading.CancellationToken.None);
    }

    public async Task ToggleSmartMoneyPreviewAsync()
    {
        await settingsRepository.SetIsSmartMoneyPreviewEnabledAsync(!settingsRepository.IsSmartMoneyPreviewEnabled);
    }

    public async Task DeleteEveryDollarUserProfileAsync()
    {
        // Each delete call gets a new correlation vector, and the call cannot be cancelled.
        await bffClient.DeleteProfileAsync(new Microsoft.CorrelationVector.CorrelationVector(), System.Threading.CancellationToken.None);
    }

    /// <summary>
    /// The toolkit generates a bindable command from this method. Every request shares one update
    /// contract, and all updates run at the same time. With no recommendations, Task.WhenAll
    /// completes at once. If any update fails, the first exception goes to the error handler, and
    /// other updates may already have been applied.
    /// </summary>
    [RelayCommand]
    private async Task UpdateAllRecommendationsToAvailable()
    {
        try
        {
            var updateRequest = new UpdateRecommendationContract
            {
                Status = RecommendationTaskStatus.Available
            };

            await Task.WhenAll(
                recommendationsModel.Recommendations.Select(r =>
                    r.UpdateRecommendationAsync(updateRequest, System.Threading.CancellationToken.None)));
        }
        catch (Exception e)
        {
            await errorHandler.HandleErrorAsync(e);
        }
    }

    [RelayCommand]
    private async Task UpdateDeclinedRecommendationsToAvailable()
    {
        try
        {
            var updateRequest = new UpdateRecommendationContract
            {
                Status = RecommendationTaskStatus.Available
            };

            // Only recommendations whose status is Declined are sent. The filter runs once, when
            // Task.WhenAll enumerates the sequence.
            await Task.WhenAll(
                recommendationsModel.Recommendations.Where(r => r.Status == RecommendationTaskStatus.Declined).Select(r =>
                    r.UpdateRecommendationAsync(updateRequest, System.Threading.CancellationToken.None)));
        }
        catch (Exception e)
        {
            await errorHandler.HandleErrorAsync(e);
        }
    }
}
