using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.Settings.Remote;

[JsonSerializable(typeof(UserPreference))]
public partial class UserPrefenceSerializationContext : JsonSerializerContext
{
}
