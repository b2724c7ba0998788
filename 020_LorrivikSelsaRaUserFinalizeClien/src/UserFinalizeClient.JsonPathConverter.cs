/*
 * Lets Newtonsoft.Json fill flat properties from nested JSON by treating each property's JSON name
 * as a path. CanConvert picks types with at least one readable and writable property whose
 * JsonProperty name contains a dot. ReadJson loads the whole object, looks up each such property
 * with SelectToken and assigns the converted value by reflection.
 */
namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    using System;
    using System.Linq;
    using System.Reflection;
    using global::Newtonsoft.Json;
    using global::Newtonsoft.Json.Linq;
    using global::Newtonsoft.Json.Serialization;

    internal class JsonPathConverter : JsonConverter
    {
        #region JsonConverter

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            => throw new NotImplementedException();

        /// <inheritdoc />
        public override object ReadJson(
            JsonReader reader,
            Type objectType,
            object? existingValue,
            JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null!;
            }

            var jObject = JObject.Load(reader);
            // A new instance needs a public parameterless constructor; otherwise
            // Activator.CreateInstance throws MissingMethodException.
            var target = existingValue
                ?? Activator.CreateInstance(objectType)
                ?? throw new InvalidOperationException($"Could not create an instance of type {objectType}.");
            var contractResolver = serializer.ContractResolver as DefaultContractResolver;

            // Init-only setters count as writable here, so records such as FinalizeContract are
            // filled through reflection.
            foreach (var prop in objectType.GetProperties()
                         .Where(p => p.CanRead && p.CanWrite))
            {
                var attributes = prop.GetCustomAttributes(true).ToArray();

                if (attributes.OfType<JsonIgnoreAttribute>().Any())
                {
                    continue;
                }

                JProperty jProperty;
                var jsonPropertyAttribute = attributes.OfType<JsonPropertyAttribute>().FirstOrDefault();
                var propertyName = jsonPropertyAttribute != null
                    ? jsonPropertyAttribute.PropertyName
                    : prop.Name;

                if (contractResolver != null)
                {
                    // The resolver may rename the path. A camel-case resolver turns "UserToken"
                    // into "userToken", while the default resolver leaves names unchanged.
                    propertyName = contractResolver.GetResolvedPropertyName(propertyName);
                }

                // Dots walk nested objects, so "_embedded.user.is_premium" reads
                // {"_embedded":{"user":{"is_premium":true}}} as true.
                var value = jObject.SelectToken(propertyName);

                // A value that is absent or JSON null leaves the property at its initializer; for
                // example, IsPremium stays false.
                if (value == null || value.Type == JTokenType.Null)
                {
                    continue;
                }

                // Converting with the same serializer keeps its settings and converters, including
                // this one for nested types that CanConvert accepts.
                var v = value.ToObject(prop.PropertyType, serializer);

                prop.SetValue(target, v, null);
            }

            return target;
        }

        /// <inheritdoc />
        public override bool CanConvert(Type objectType)
        {
            return objectType.GetProperties()
                .Any(p => p != null &&
                    p.CanRead &&
                    p.CanWrite &&
                    p.GetCustomAttributes(true)
                        .OfType<JsonPropertyAttribute>()
                        .Any(jp =>
                            (jp.PropertyName ?? p.Name).Contains('.')));
        }

        #endregion
    }
}
