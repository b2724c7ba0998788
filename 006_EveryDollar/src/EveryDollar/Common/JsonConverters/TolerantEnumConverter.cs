using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EveryDollar.Common.JsonConverters;

/// <summary>
/// Reads an enum like <see cref="StringEnumConverter"/>, but an unknown value gives null (or the
/// enum's default when the property is not nullable) instead of failing the whole document.
/// </summary>
public class TolerantEnumConverter : StringEnumConverter
{
    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        try
        {
            return base.ReadJson(reader, objectType, existingValue, serializer);
        }
        catch (JsonSerializationException)
        {
            return Nullable.GetUnderlyingType(objectType) is null ? Activator.CreateInstance(objectType) : null;
        }
    }
}
