namespace EveryDollar.Shared.InAppPurchase.Models
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::EveryDollar.Shared.InAppPurchase.Models.CreateSubscriptionRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::EveryDollar.Shared.InAppPurchase.Models.TrialEligibilityContract))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::EveryDollar.Shared.InAppPurchase.Models.TrialEligibilityRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::EveryDollar.Shared.InAppPurchase.Models.SubscriptionDefinition>))]
    public partial class SubscriptionClientJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
