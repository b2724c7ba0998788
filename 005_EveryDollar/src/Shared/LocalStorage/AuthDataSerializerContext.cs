namespace EveryDollar.Shared.LocalStorage
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::EveryDollar.Shared.Authentication.AuthData))]
    public partial class AuthDataSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
