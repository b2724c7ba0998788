/*
 * Returns the pro entries straight from the injected data and sends a "User Referred" track event
 * through the BFF client. The event carries the destination and a fixed referrer of "EveryDollar",
 * and adds the referrer trigger only when it has visible text. An unsuccessful result is not
 * rethrown; it is wrapped in an AnalyticsEventException and logged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Analytics;
using Lorrivik.Logging.Loggers.Mobile;
using EveryDollar.Shared.Exceptions;
using Microsoft.CorrelationVector;

namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LorrivikProsRepository : ILorrivikProsRepository
    {
        private readonly IBffClient bffClient;
        private readonly ILorrivikProData lorrivikProData;
        private const string DestinationKey = "destination";
        private const string ReferrerKey = "referrer";
        private const string ReffererTriggerKey = "referrer_trigger";

        public LorrivikProsRepository(IBffClient bffClient, ILorrivikProData lorrivikProData)
        {
            this.bffClient = bffClient;
            this.lorrivikProData = lorrivikProData;
        }

        public IEnumerable<LorrivikProProperties> GetLorrivikPros()
        {
            // The loaded array itself is returned, not a copy.
            return this.lorrivikProData.LorrivikProProperties;
        }

        public async Task TrackLorrivikProReferralAsync(
            string destination,
            string? referrerTrigger = null,
            CancellationToken cancellationToken = default)
        {
            var trackProperties = new TrackMessageContract()
            {
                EventName = "User Referred",
                Properties = new Dictionary<string, object>()
                {
                    { DestinationKey, destination },
                    { ReferrerKey, "EveryDollar" }
                }
            };

            if (!string.IsNullOrWhiteSpace(referrerTrigger))
                ((Dictionary<string, object>)trackProperties.Properties).Add(ReffererTriggerKey, referrerTrigger);

            var result = await bffClient.SendTrackEventAsync(
                trackProperties,
                new CorrelationVector(),
                cancellationToken);

            if (!result.IsSuccessful)
            {
                // The BFF error text becomes the message of the inner exception, so the logged
                // entry keeps the failure reason.
                var analyticsException = new AnalyticsEventException("User Referred", new Exception(result.Error));
                analyticsException.LogException();
            }
        }
    }
}
