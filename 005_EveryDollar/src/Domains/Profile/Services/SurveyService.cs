/*
 * Posts one rating survey answer as the "App Rating Survey Answered" track event. The rating, the
 * comment and the user's type go in as properties, along with the current batch context, and an
 * unsuccessful result becomes an exception.
 */
using EveryDollar.Common;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Analytics;
using Microsoft.CorrelationVector;

namespace EveryDollar.Domains.Profile.Services;

/// <summary>
/// Sends the in-app rating survey's answers to the BFF as a track event, with the user type
/// and the analytics batch context.
/// </summary>
public class SurveyService : ISurveryService
{
    private readonly IBffClient bffClient;
    private readonly Func<IReadOnlyDictionary<string, object>> getBatchContext;
    private readonly AppData appData;

    public SurveyService(IBffClient bffClient, Func<IReadOnlyDictionary<string, object>> getBatchContext, AppData appData)
    {
        this.bffClient = bffClient;
        this.getBatchContext = getBatchContext;
        this.appData = appData;
    }

    public async Task PostAnswersAsync(int rating, string comment)
    {
        // A null comment or user type goes out as an empty string. The batch context is fetched on
        // every call and copied into a new dictionary, and each post gets a fresh correlation
        // vector.
        var result = await bffClient.SendTrackEventAsync(
            new TrackMessageContract
            {
                EventName = "App Rating Survey Answered",
                Properties = new Dictionary<string, object>
                {
                    { "rating", rating },
                    { "comment", comment ?? string.Empty },
                    { "user_type", appData.UserType ?? string.Empty },
                },
                Context = getBatchContext().ToDictionary(x => x.Key, x => x.Value),
            },
            new CorrelationVector(),
            CancellationToken.None);

        // FeedbackPageViewModel.PostAnswers awaits this call, so the exception stops it before
        // IsSubmitted is set.
        if (!result.IsSuccessful)
        {
            throw new InvalidOperationException(result.Error);
        }
    }
}
