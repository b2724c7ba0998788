using Newtonsoft.Json;
using System;

namespace Elsavan.FinancialWellness.DebtSnowball.Client.Contracts
{
    /// <summary>
    /// Custom Newtonsoft&trade; converter for converting a JSON object containing
    /// a <c>debt</c> array into a <see cref="Debt" /> array model
    /// </summary>
    /// <remarks>
    /// This converter is necessary because the Debt collection is not directly embedded in the query
    /// response object;instead the Debt collection is embedded within the <c>_embedded</c> element
    /// of the query response object
    /// 
    /// Note that this converter only implements the reading operation.
    /// It throws a NotSupportedException if an attempt is made to serialize a Debt using this converter.
    /// </remarks>
    internal class SnowballDebtListConverter : JsonConverter<Debt[]>
    {
        /// <summary>
        ///     Path to where the debt collection is embedded in the JSON response
        /// </summary>
        private const string DebtListPath = "_embedded.debt";

        /// <summary>
        /// Gets a value indicating whether this converter can write JSON; always false
        /// </summary>
        public override bool CanWrite => false;

        /// <summary>
        /// Writes the specified value as JSON
        /// </summary>
        /// <param name="writer">The writer to use</param>
        /// <param name="value">The value to write</param>
        /// <param name="serializer">The serializer being used</param>
        /// <remarks>Writing is not supported by this converter instance</remarks>
        /// <exception cref="NotSupportedException">Raised because writing is not supported</exception>
        public override void WriteJson(JsonWriter writer, Debt[] value, JsonSerializer serializer)
        {
            // CanWrite returns false, so Newtonsoft serializes Debt arrays with its default
            // handling and never calls this method through the serializer.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads a Debt collection by finding the embedded <c>debt</c> element within the overall
        /// JSON response object
        /// </summary>
        /// <param name="reader">The reader instance</param>
        /// <param name="objectType">ignored</param>
        /// <param name="existingValue">ignored</param>
        /// <param name="hasExistingValue">ignored</param>
        /// <param name="serializer">The serializer being used</param>
        /// <returns>A populated Debt array, or null</returns>
        public override Debt[] ReadJson(JsonReader reader, Type objectType, Debt[] existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Stays null when the reader reaches the end without meeting "_embedded.debt", so a
            // response with no embedded debt list yields a null array rather than an empty one.
            Debt[] d = null; // the Debt array we're going to return

            // loop over the reader's content
            while (reader.Read())
            {
                // if the current element is a property name and the property is in the 
                // specific position expected (the debt field) then read the content of the debt collection value
                if (reader.TokenType == JsonToken.PropertyName && reader.Path == DebtListPath)
                {
                    // read the actual collection value element

                    // ReSharper disable once RedundantAssignment
                    var valueFound = reader.Read();

                    // deserialize the collection of debts
                    d = serializer.Deserialize<Debt[]>(reader);

                    // skip past the array EndArray element, leaving the position of the
                    // reader on the the final EndObject marking the end of the response
                    valueFound = reader.Read();

                    // got the debt collection - we're done
                    break;
                }
            }

            // The loop consumes tokens up to the debt list and one past it, so whatever follows
            // "_embedded.debt" in the response is never read by this converter.
            return d;
        }
    }
}
