using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Marketplace;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
    Converters = [typeof(SnakeCaseLowerEnumConverter<MarketplacePlan>)])]
[JsonSerializable(typeof(ProductListResponse))]
[JsonSerializable(typeof(VariantResponse))]
internal sealed partial class MarketplacePriceJsonContext : JsonSerializerContext;
