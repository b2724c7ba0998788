using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Lorrivik.SelsaRa.Budget.Client.JsonConverters;

/// <summary>
/// This class is a JSON converter that allows for reading and writing properties with JSONPath notation in their JSON-
/// PropertyAttribute names. It is used to deserialize objects from JSON where the properties have been flattened using 
/// JSONPath notation.
/// </summary>
public class JsonPathConverter : JsonConverter
{
    /// <summary>
    /// Writes the JSON representation of the specified object.
    /// </summary>
    /// <param name="writer">The JsonWriter used to write the JSON.</param>
    /// <param name="value">The object value to write as JSON.</param>
    /// <param name="serializer">The JsonSerializer to use.</param>
    /// <exception cref="NotSupportedException">Thrown always, as writing is not supported.</exception>
    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        throw new NotSupportedException("Writing JSON is not supported by this converter.");
    }

    /// <summary>
    /// Reads the JSON data from the input stream and maps it to an object of the specified type.
    /// </summary>
    /// <param name="reader">The JsonReader to read JSON data from.</param>
    /// <param name="objectType">The type of the object to return.</param>
    /// <param name="existingValue">The existing value, if any, to populate with the deserialized JSON data.</param>
    /// <param name="serializer">The JsonSerializer to use for deserialization.</param>
    /// <returns>An object of the specified type deserialized from the JSON data.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the object cannot be created.</exception>
    public override object ReadJson(JsonReader reader, Type objectType, object? existingValue,
        JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
        {
            return null!;
        }

        // Loading the whole object into a JObject lets flattened names such as "a.b" be looked up
        // as paths into nested objects.
        JObject root = JObject.Load(reader);
        // An existing instance is filled in place; otherwise the type needs a public parameterless
        // constructor, because Activator.CreateInstance throws when none exists.
        object target = existingValue ?? Activator.CreateInstance(objectType)
                        ?? throw new InvalidOperationException($"Could not create an instance of type {objectType}.");

        IContractResolver contractResolver = serializer.ContractResolver;
        DefaultContractResolver? resolver = contractResolver as DefaultContractResolver;

        // Get-only properties are skipped; init-only properties count as writable through
        // reflection, so records with init setters are still filled.
        foreach (System.Reflection.PropertyInfo prop in objectType.GetProperties()
                     .Where(p => p.CanRead && p.CanWrite))
        {
            object[] attrs = prop.GetCustomAttributes(true).ToArray();
            if (attrs.OfType<JsonIgnoreAttribute>().Any())
            {
                continue;
            }

            JsonPropertyAttribute? jsonPropertyAttribute = attrs.OfType<JsonPropertyAttribute>().FirstOrDefault();
            string propertyName = jsonPropertyAttribute?.PropertyName ?? prop.Name;

            if (resolver != null)
            {
                // The naming strategy is applied to the whole path string, so a strategy that
                // changes dots or casing also changes which nested token is found.
                propertyName = resolver.GetResolvedPropertyName(propertyName);
            }

            // SelectToken reads the name as a JSON path, so "budget.id" selects the id field
            // inside the budget object; a missing path yields null.
            JToken? token = root.SelectToken(propertyName);

            if (token == null || token.Type == JTokenType.Null)
            {
                // Missing and explicit null values leave the property at whatever the constructor
                // or existing instance gave it.
                continue;
            }

            object value = token.ToObject(prop.PropertyType, serializer)!;
            prop.SetValue(target, value, null);
        }

        return target;
    }

    /// <summary>
    /// Determines whether the specified object type can be converted using this converter.
    /// </summary>
    /// <param name="objectType">The type of the object to check.</param>
    /// <returns><c>true</c> if the object type can be converted; otherwise, <c>false</c>.</returns>
    public override bool CanConvert(Type objectType)
    {
        // The converter applies only to types where at least one readable and writable property
        // has a JsonProperty name containing a dot; other types use normal deserialization.
        return objectType
            .GetProperties()
            .Any(p => p.CanRead
                      && p.CanWrite
                      && p.GetCustomAttributes(true).OfType<JsonPropertyAttribute>().Any(jp => (jp.PropertyName ?? p.Name).Contains('.')));
    }
}
