/*
 * Decides whether to prompt the user to rate the app, using three stored settings: the mute flag,
 * the count of tracked transactions, and the date of the last prompt.
 */
using EveryDollar.Common;

namespace EveryDollar.Domains.Budget.Services.Budget;

/// <inheritdoc />
public class RatingAlertService : IRatingAlertService
{
    private ISettingsRepository settingsRepository;

    /// <summary>
    /// Constructs an instance of the <see cref="RatingAlertService" /> class.
    /// </summary>
    /// <param name="settingsRepository">An instance of the repository for app settings.</param>
    public RatingAlertService(ISettingsRepository settingsRepository)
    {
        this.settingsRepository = settingsRepository;
    }

    /// <inheritdoc />
    public bool IsRatingCriteriaMet()
    {
        var userMutedTheNotification = settingsRepository.IsRatingAlertDisabled;
        var trackedTransactionCount = settingsRepository.TrackedTransactionCount;
        var lastAlertDate = settingsRepository.LastRatingAlertDate;

        // Counts whole elapsed days in UTC, so a prompt 29 days and 23 hours ago counts as 29 and
        // fails the rule. With no recorded prompt the value is int.MaxValue, so the time rule
        // passes.
        var daysSinceAlert = lastAlertDate.HasValue
            ? (DateTime.UtcNow - lastAlertDate.Value).Days
            : int.MaxValue;

        var enoughTransactionsTracked = trackedTransactionCount >= 10;
        var enoughTimeHasPassedSinceLastAlert = daysSinceAlert >= 30;

        // The prompt is allowed only when it is not muted, at least 10 transactions are tracked
        // and at least 30 days have passed.
        return userMutedTheNotification is false &&
                    enoughTransactionsTracked &&
                    enoughTimeHasPassedSinceLastAlert;
    }
}
