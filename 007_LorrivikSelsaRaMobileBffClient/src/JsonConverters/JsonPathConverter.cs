/*
 * Newtonsoft.Json converter that fills an object by treating each property's JSON name as a path
 * into the incoming object, so a name like "a.b" reads a nested value. It only reads; writing
 * throws. Properties without both getter and setter, properties marked JsonIgnore, and all fields
 * are skipped.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Lorrivik.SelsaRa.MobileBff.Client.JsonConverters
{
	public class JsonPathConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// A JSON null yields null, and no instance is created.
			if (reader.TokenType == JsonToken.Null)
			{
				return null!;
			}
			JObject jo = JObject.Load(reader);
			// Fills existingValue when the serializer supplies one; otherwise the type needs a
			// parameterless constructor for Activator.CreateInstance.
			object targetObj = existingValue ?? Activator.CreateInstance(objectType)
				?? throw new InvalidOperationException($"Cannot create an instance of type '{objectType}'.");

			Newtonsoft.Json.Serialization.DefaultContractResolver? resolver = serializer.ContractResolver as Newtonsoft.Json.Serialization.DefaultContractResolver;

			foreach (var prop in objectType.GetProperties()
															.Where(p => p.CanRead && p.CanWrite))
			{
				var att = prop.GetCustomAttributes(true);
				if (att.OfType<JsonIgnoreAttribute>().Any())
				{
					continue;
				}

				// The name comes from JsonProperty, or from the CLR name otherwise, and is then
				// passed through the serializer's DefaultContractResolver if there is one, so a
				// naming strategy such as camel case also applies to the path.
				string propName = att.OfType<JsonPropertyAttribute>().FirstOrDefault()?.PropertyName ?? prop.Name;
				if (resolver is not null)
				{
					propName = resolver.GetResolvedPropertyName(propName);
				}

				// SelectToken reads dots as path steps: "profile.name" picks
				// jo["profile"]["name"].
				var token = jo.SelectToken(propName);
				// Missing or null tokens leave the property at whatever value the target already
				// holds.
				if (token is not null && token.Type != JTokenType.Null)
				{
					object value = token.ToObject(prop.PropertyType, serializer);
					prop.SetValue(targetObj, value, null);
				}
			}

			return targetObj;
		}

		public override bool CanConvert(Type objectType)
		{
			// CanConvert is not called when [JsonConverter] attribute is used
			return objectType
				.GetProperties()
				.Any(p => p.CanRead && p.CanWrite && p.GetCustomAttributes(true)
						.OfType<JsonPropertyAttribute>()
						.Any(jp => (jp.PropertyName ?? p.Name).Contains('.')));
		}
	}
}
