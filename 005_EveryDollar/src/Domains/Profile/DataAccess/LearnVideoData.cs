/*
 * Holds the learn video list in one of two ways. Json.NET can pass it in through the annotated
 * constructor. The parameterless constructor instead reads it from an embedded JSON resource whose
 * "learnVideos" array fills LearnVideoProperties.
 */
using EveryDollar.Shared.Utilities;
using Newtonsoft.Json;

namespace EveryDollar.Domains.Profile.DataAccess
{
    using System;

    public class LearnVideoData : ILearnVideoData
    {
        [JsonConstructor]
        public LearnVideoData(LearnVideoProperties[] learnVideoProperties)
        {
            this.LearnVideoProperties = learnVideoProperties;
        }
        public LearnVideoData()
        {
            try
            {
                // Json.NET builds the temporary object through the JsonConstructor overload, so
                // this constructor is not re-entered. Any failure while reading or parsing is
                // wrapped in LearnVideoDataReadException.
                LearnVideoData learnVideoData = JsonConvert.DeserializeObject<LearnVideoData>(
                    JsonUtility.ReadStringFromEmbeddedResource(GetType().Assembly, "Domains.Profile.DataAccess.LearnVideos.json"));

                this.LearnVideoProperties = learnVideoData.LearnVideoProperties;
            }
            catch (Exception e)
            {
                throw new LearnVideoDataReadException(e);
            }
        }

        [JsonProperty("learnVideos")]
        public LearnVideoProperties[] LearnVideoProperties { get; private set; }
    }
}
