namespace Obvoto.BaseClasses.Core.Marketplace
{
    using global::Obvoto.BaseClasses.Core.Helper;
    using global::System.Text.Json.Serialization;

    [JsonSourceGenerationOptions(
        Converters = [typeof(SnakeCaseLowerEnumConverter<MarketplacePlan>),typeof(SnakeCaseLowerEnumConverter<MarketplaceSubscriptionStatus>)],
        NumberHandling = JsonNumberHandling.AllowReadingFromString,
        PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower)]
    [JsonSerializable(typeof(MarketplaceOrderItem))]
    internal sealed partial class MarketplaceOwnershipJsonContext : JsonSerializerContext
    {
    }
}
