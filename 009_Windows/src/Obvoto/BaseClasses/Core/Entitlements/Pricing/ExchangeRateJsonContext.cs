using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing
{
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, NumberHandling = JsonNumberHandling.AllowReadingFromString)]
    [JsonSerializable(typeof(CurrencyFeed))]
    internal sealed partial class ExchangeRateJsonContext : JsonSerializerContext
    {
    }
}
