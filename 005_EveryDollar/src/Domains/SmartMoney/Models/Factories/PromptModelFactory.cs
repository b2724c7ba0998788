/*
 * Turns one prompt contract into the screen model for that prompt. CreateAsync checks the
 * completion flag first and then dispatches on the prompt type to one private builder per kind.
 * Apart from the completion builder, every builder copies the caller's module and unit slugs plus
 * the contract's id, title, slug and unit metadata, and adds its own content. Only the title
 * builder is asynchronous, because it downloads an image through the media repository, which is
 * the only state the factory keeps.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Shared.LocalStorage;
using Microsoft.CorrelationVector;
using Microsoft.Maui.Controls;
using Lorrivik.SelsaRa.MobileBff.Client.Common;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using PromptType = Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment.PromptType;

namespace EveryDollar.Domains.SmartMoney.Models.Factories
{
    public class PromptModelFactory : IPromptModelFactory
    {
        /// <summary>
        /// Used only by the title builder, to fetch the prompt's image bytes.
        /// </summary>
        private readonly IMediaRepository _mediaRepository;

        public PromptModelFactory(IMediaRepository mediaRepository)
        {
            _mediaRepository = mediaRepository;
        }

        /// <summary>
        /// A null contract skips the completion check and reaches the switch default, so the result
        /// is an ErrorPromptModel. The phone opt-in builder can still throw for a bad question
        /// list.
        /// </summary>
        public async Task<IPromptModel> CreateAsync(string moduleSlug, string unitSlug, PromptContract? promptContract)
        {
            // This check runs before the type switch, so a completed contract of any type becomes
            // a DonePromptModel.
            if (promptContract != null && promptContract.Complete.HasValue && promptContract.Complete.Value)
            {
                return BuildDonePromptModel(promptContract);
            }

            // Each prompt type maps to its own screen model; a type with no case here, or no contract,
            // becomes an ErrorPromptModel instead of throwing.
            switch (promptContract?.Type)
            {
                case PromptType.Celebration:
                    return BuildCelebrationPromptModel(moduleSlug, unitSlug, promptContract);
                case PromptType.PhoneOptIn:
                    return BuildPhoneOptInPromptModel(moduleSlug, unitSlug, promptContract);
                case PromptType.Question:
                    // A count of exactly 1 picks the single-question screen. Zero questions, or
                    // two and more, go to the multiple builder. A null Questions list throws here.
                    if (promptContract.Questions.Count == 1)
                    {
                        return BuildSingleQuestionPromptModel(moduleSlug, unitSlug, promptContract);
                    }
                    else
                    {
                        return BuildMultipleQuestionPromptModel(moduleSlug, unitSlug, promptContract);
                    }
                case PromptType.Text:
                    return BuildTextPromptModel(moduleSlug, unitSlug, promptContract);
                case PromptType.Title:
                    // The only awaited case, because building a title prompt may wait on an image
                    // download.
                    return await BuildTitlePromptModelAsync(moduleSlug, unitSlug, promptContract);
                case PromptType.Video:
                    return BuildVideoPromptModel(moduleSlug, unitSlug, promptContract);
                default:
                    return new ErrorPromptModel();
            }
        }

        /// <summary>
        /// Requires at least one question and checks only the first, which must be of type Phone.
        /// Any further questions are ignored.
        /// </summary>
        private static PhoneOptInPromptModel BuildPhoneOptInPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            if (promptContract.Questions == null || promptContract.Questions.Count == 0)
            {
                throw new MissingQuestionException("PhoneOptIn prompts must have a question of type phone");
            }

            var question = promptContract.Questions[0];

            // GetValueOrDefault compares a missing Type as the enum's default value.
            if (question.Type.GetValueOrDefault() != PromptQuestionType.Phone)
            {
                throw new InvalidQuestionException("PhoneOptIn prompt has a question of the wrong type.");
            }

            // The phone question model wraps the raw question contract directly instead of going
            // through the ToModel extension.
            return new PhoneOptInPromptModel(new PhoneNumberQuestionModel(question))
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                Body = promptContract.Body
            };
        }

        private async Task<TitlePromptModel> BuildTitlePromptModelAsync(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            // The image is fetched only when there is a URI. It uses a fresh correlation vector
            // and CancellationToken.None, so the caller cannot cancel the download.
            var imageResult = promptContract.ImageUri != null ? await _mediaRepository.GetMediaFromUriAsync(promptContract.ImageUri, new CorrelationVector(), CancellationToken.None) : null;

            // The downloaded stream is used only when the fetch succeeded and returned data.
            // Otherwise the raw ImageUri is converted implicitly to an ImageSource, so an image
            // can still load from the address.
            var imageSource = imageResult != null && imageResult.IsSuccessful && imageResult.Data != null ? ImageSource.FromStream(() => imageResult.Data) : promptContract.ImageUri;

            return new TitlePromptModel
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Image = imageSource,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                Body = promptContract.Body,
                TimeEstimate = promptContract.Metadata.UnitTimeEstimateSeconds != null
                    ? TimeSpan.FromSeconds(promptContract.Metadata.UnitTimeEstimateSeconds)
                    : null
            };
        }

        /// <summary>
        /// Unlike the title builder, this passes ImageUri straight through without downloading it.
        /// The body is kept raw and also parsed into text content elements, which expects a
        /// non-null Body.
        /// </summary>
        private static TextPromptModel BuildTextPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            return new TextPromptModel
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                Image = promptContract.ImageUri,
                Body = promptContract.Body,
                TextContentElements = promptContract.Body.ParseTextContent()
            };
        }

        /// <summary>
        /// Carries the video URI but no Body or image.
        /// </summary>
        private static VideoPromptModel BuildVideoPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            return new VideoPromptModel
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                VideoUri = promptContract.VideoUri
            };
        }

        /// <summary>
        /// Reached only when exactly one question exists, so index 0 is present.
        /// </summary>
        private static SingleQuestionPromptModel BuildSingleQuestionPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            return new SingleQuestionPromptModel(promptContract.Questions[0].ToModel())
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Body = promptContract.Body,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId
            };
        }

        /// <summary>
        /// Each question is converted through ToModels. An empty list yields a prompt with no
        /// questions.
        /// </summary>
        private static MultipleQuestionPromptModel BuildMultipleQuestionPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            return new MultipleQuestionPromptModel
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitCurrentProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Body = promptContract.Body,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                Questions = promptContract.Questions.ToModels()
            };
        }

        /// <summary>
        /// CurrentProgress is set from UnitTotalProgress, so the bar shows the unit as finished; a
        /// total of 8 displays as 8 of 8.
        /// </summary>
        private static CelebrationPromptModel BuildCelebrationPromptModel(string moduleSlug, string unitSlug, PromptContract promptContract)
        {
            return new CelebrationPromptModel
            {
                ModuleSlug = moduleSlug,
                UnitSlug = unitSlug,
                Id = promptContract.Id,
                CurrentProgress = promptContract.Metadata.UnitTotalProgress,
                TotalProgress = promptContract.Metadata.UnitTotalProgress,
                Title = promptContract.Title,
                Slug = promptContract.Slug,
                UnitTakingExternalId = promptContract.Metadata.UnitTakingExternalId,
                Body = promptContract.Body
            };
        }

        /// <summary>
        /// Reached only when Complete is true, so the default value from GetValueOrDefault is never
        /// used here. No slugs or progress values are carried over.
        /// </summary>
        private static IPromptModel BuildDonePromptModel(PromptContract promptContract)
        {
            return new DonePromptModel
            {
                Complete = promptContract.Complete.GetValueOrDefault()
            };
        }
    }
}
