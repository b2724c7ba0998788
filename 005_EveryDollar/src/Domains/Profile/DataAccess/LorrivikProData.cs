/*
 * Holds the pro entries in one of two ways. Json.NET can pass them in through the annotated
 * constructor. The parameterless constructor instead reads them from an embedded JSON resource
 * whose "lorrivikProProperties" array fills the property.
 */
using System;
using System.Reflection;
using EveryDollar.Shared.Utilities;
using Newtonsoft.Json;

namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LorrivikProData : ILorrivikProData
    {
        [JsonConstructor]
        public LorrivikProData(LorrivikProProperties[] lorrivikProProperties)
        {
            this.LorrivikProProperties = lorrivikProProperties;
        }
        public LorrivikProData()
        {
            try
            {
                // Deserializing goes through the JsonConstructor overload rather than back into
                // this constructor. A failure in either the read or the parse is rethrown as
                // LorrivikProDataReadException.
                var lorrivikProDataProperties = JsonConvert.DeserializeObject<LorrivikProData>(
                    JsonUtility.ReadStringFromEmbeddedResource(GetType().Assembly, "Domains.Profile.DataAccess.LorrivikProData.json"));

                this.LorrivikProProperties = lorrivikProDataProperties.LorrivikProProperties;
            }
            catch (Exception e)
            {
                throw new LorrivikProDataReadException(e);
            }
        }

        [JsonProperty("lorrivikProProperties")]
        public LorrivikProProperties[] LorrivikProProperties { get; private set; }
    }
}
