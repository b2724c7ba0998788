/*
 * Turns the repository's flat pro entries into named groups, each sorted by display order. It also
 * checks the destination before passing a referral to the repository for tracking. The groups are
 * built lazily on the first read and then cached, so later changes in the repository's data are
 * not seen. A null or empty destination throws AnalyticsEventException before any tracking call is
 * made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.Profile.DataAccess;
using EveryDollar.Shared.Exceptions;

namespace EveryDollar.Domains.Profile.Models
{
    public class LorrivikProsModel : ILorrivikProsModel
    {
        private readonly ILorrivikProsRepository lorrivikProsRepository;
        private List<LorrivikProGroup>? lorrivikProGroups;

        public LorrivikProsModel(ILorrivikProsRepository lorrivikProsRepository)
        {
            this.lorrivikProsRepository = lorrivikProsRepository;
        }

        public List<LorrivikProGroup> LorrivikProGroups
        {
            // The first read builds and stores the groups, and every later read returns that same
            // list instance.
            get => lorrivikProGroups ?? (lorrivikProGroups = GetLorrivikProGroups());
        }

        public async Task TrackLorrivikProReferralAsync(
            string? destination,
            string? referrerTrigger = null,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrEmpty(destination))
            {
                const string exceptionMessage = "User Referred destination is invalid.";

                // Only null and empty are rejected here, so a whitespace-only destination passes
                // through to tracking.
                throw new AnalyticsEventException(exceptionMessage, null);
            }

            await this.lorrivikProsRepository.TrackLorrivikProReferralAsync(destination, referrerTrigger, cancellationToken);
        }

        private List<LorrivikProGroup> GetLorrivikProGroups()
        {
            // GroupBy keeps groups in the order their names first appear. For example, entries in
            // groups A, B, A become group A with two entries followed by group B with one.
            var lorrivikProGroups = this.lorrivikProsRepository.GetLorrivikPros()
                .GroupBy(prop => prop.GroupName).Select(ConvertToOrderedLorrivikProGroup).ToList();
            return lorrivikProGroups;
        }

        private static LorrivikProGroup ConvertToOrderedLorrivikProGroup(
            IGrouping<string, LorrivikProProperties> lorrivikProPropertiesGroup)
        {
            // OrderBy is stable, so entries with equal display orders keep their source order.
            // Orders 2, 0, 1 become 0, 1, 2, and the entry with 0 reports IsFirst.
            var orderedLorrivikPros = lorrivikProPropertiesGroup.Select(ConvertToLorrivikPro).OrderBy(pro => pro.GroupDisplayOrder);
            return new LorrivikProGroup(lorrivikProPropertiesGroup.Key, orderedLorrivikPros.ToList());
        }

        private static LorrivikPro ConvertToLorrivikPro(LorrivikProProperties lorrivikProProperties)
        {
            return new LorrivikPro()
            {
                Title = lorrivikProProperties.Title,
                Description = lorrivikProProperties.Description,
                Image = lorrivikProProperties.Image,
                Url = lorrivikProProperties.Url,
                GroupDisplayOrder = lorrivikProProperties.GroupDisplayOrder,
                Destination = lorrivikProProperties.Destination,
                ReferrerTrigger = lorrivikProProperties.ReferrerTrigger,
            };
        }
    }
}
