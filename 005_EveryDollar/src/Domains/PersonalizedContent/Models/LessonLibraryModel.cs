/*
 * Loads the personalized lesson units from the content repository and exposes them as display
 * records through a change-notifying Units property. LoadAsync throws a LessonLibraryLoadException
 * on an unsuccessful result and leaves Units as it was. On success, each unit contract is mapped
 * to a LessonLibraryRecord, with a fallback image and a minutes string built from its time
 * estimate.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.PersonalizedContent.Services;
using EveryDollar.Shared.Exceptions;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.PersonalizedContent.Models
{
    public class LessonLibraryModel :
        ObservableObject,
        ILessonLibraryModel
    {
        private readonly IPersonalizedContentRepository personalizedContentRepository;

        /// <summary>
        /// Used as the image for any unit whose own image URI is null, empty or whitespace.
        /// </summary>
        private const string DefaultIconCdn = "https://cdn.example/media/images/article-icon.svg";

        private IEnumerable<Models.LessonLibraryRecord> units;

        public LessonLibraryModel (IPersonalizedContentRepository personalizedContentRepository)
        {
            this.personalizedContentRepository = personalizedContentRepository;
            // Starts empty so consumers can enumerate Units before the first load.
            units = Array.Empty<LessonLibraryRecord>();
        }

        public IEnumerable<LessonLibraryRecord> Units
        {
            get
            {
                return units;
            }

            private set
            {
                SetProperty(ref units, value, "Units");
            }
        }

        public async Task LoadAsync (CancellationToken cancellationToken)
        {
            RepositoryResult<List<UnitContract>> unitsResponseResult = await personalizedContentRepository.GetPersonalizedUnitsAsync(cancellationToken);
            if (!unitsResponseResult.IsSuccessful)
            {
                // Units is left untouched, so a failed reload keeps showing the previous list.
                throw new LessonLibraryLoadException("Failed to load personalized content lesson library.");
            }

            List<UnitContract>? unitStatusContracts = unitsResponseResult.Data;
            // Select is deferred, so records are rebuilt from the contracts on each enumeration of
            // Units, and each pass yields new record instances. The list held in Data must stay
            // unchanged afterward.
            IEnumerable<LessonLibraryRecord>? unitStatusRecords = unitStatusContracts?.Select(CreateUnitStatusRecordFromContract);
            // A successful result with null Data becomes an empty list rather than null.
            unitStatusRecords ??= Array.Empty<LessonLibraryRecord>();
            // SetProperty only raises the change if the new sequence is a different reference from
            // the current one.
            Units = unitStatusRecords;
        }

        private static LessonLibraryRecord CreateUnitStatusRecordFromContract (UnitContract unitStatusContract)
        {
            string imageUri = DetermineUnitImageUri(unitStatusContract);
            string timeEstimateSeconds = DetermineUnitEstimatedDurationInMinutes(unitStatusContract);
            LessonLibraryRecord unitStatusRecordFromContract = new LessonLibraryRecord
            {
                IsCompleted = unitStatusContract.IsCompleted,
                ImageUri = imageUri,
                TimeEstimateSeconds = timeEstimateSeconds,
                Title = unitStatusContract.Title,
                StartUri = unitStatusContract.StartUri,
                UnitSlug = unitStatusContract.Slug
            };
            return unitStatusRecordFromContract;
        }

        private static string DetermineUnitImageUri (UnitContract unitContract)
        {
            // Whitespace-only values count as missing, the same as null or empty.
            if (!string.IsNullOrWhiteSpace(unitContract.ImageUri))
            {
                return unitContract.ImageUri;
            }

            return LessonLibraryModel.DefaultIconCdn;
        }

        private static string DetermineUnitEstimatedDurationInMinutes (UnitContract unitContract)
        {
            TimeSpan unitEstimatedDuration = TimeSpan.FromSeconds(unitContract.TimeEstimateSeconds);
            // Uses the minutes component of the span and drops the seconds. For example, 150
            // seconds becomes 2 minutes 30 seconds and formats as "2 min".
            string formattedDuration = $"{unitEstimatedDuration.Minutes} min";
            return formattedDuration;
        }
    }
}
