using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.ProductRatings
{
    [JsonSerializable(typeof(BazaarvoiceStatisticsResponse))]
    [JsonSerializable(typeof(ProductRatingsCacheFile))]
    internal partial class ProductRatingsJsonContext : JsonSerializerContext
    {
    }
}
