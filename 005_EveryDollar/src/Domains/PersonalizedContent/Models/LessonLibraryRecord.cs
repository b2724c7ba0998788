/*
 * Holds one lesson unit's display data as an immutable record. LessonLibraryModel fills every
 * property at construction through an object initializer, because all six are required and
 * init-only. Record equality compares all six backing fields.
 */
namespace EveryDollar.Domains.PersonalizedContent.Models
{
    public record LessonLibraryRecord : ILessonLibraryRecord
    {
        private readonly bool isCompleted;

        private readonly string imageUri;

        /// <summary>
        /// Holds preformatted display text such as "2 min", not a number of seconds.
        /// </summary>
        private readonly string timeEstimateSeconds;

        private readonly string title;

        private readonly string startUri;

        private readonly string unitSlug;

        /// <summary>
        /// Because the property is required, the compiler rejects any object initializer that
        /// leaves it unset, and init blocks any later change.
        /// </summary>
        public required bool IsCompleted
        {
            get
            {
                return isCompleted;
            }

            init
            {
                isCompleted = value;
            }
        }

        public required string ImageUri
        {
            get
            {
                return imageUri;
            }

            init
            {
                imageUri = value;
            }
        }

        public required string TimeEstimateSeconds
        {
            get
            {
                return timeEstimateSeconds;
            }

            init
            {
                timeEstimateSeconds = value;
            }
        }

        public required string Title
        {
            get
            {
                return title;
            }

            init
            {
                title = value;
            }
        }

        public required string StartUri
        {
            get
            {
                return startUri;
            }

            init
            {
                startUri = value;
            }
        }

        public required string UnitSlug
        {
            get
            {
                return unitSlug;
            }

            init
            {
                unitSlug = value;
            }
        }
    }
}
