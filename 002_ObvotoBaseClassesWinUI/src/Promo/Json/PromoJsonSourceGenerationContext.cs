using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.WinUI.Promo.Json
{
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(PromoConfigResponse))]
    internal partial class PromoJsonSourceGenerationContext : JsonSerializerContext
    {
    }
}
