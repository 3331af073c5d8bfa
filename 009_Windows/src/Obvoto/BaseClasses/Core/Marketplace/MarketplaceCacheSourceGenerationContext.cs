namespace Obvoto.BaseClasses.Core.Marketplace
{
    using global::System.Text.Json.Serialization;

    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, UseStringEnumConverter = true)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.BaseClasses.Core.Marketplace.DownloadStatus))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.BaseClasses.Core.Marketplace.SupportedFileTypes))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Obvoto.BaseClasses.Core.Marketplace.DownloadInfoEntry>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.BaseClasses.Core.Marketplace.UserCacheData))]
    internal partial class MarketplaceCacheSourceGenerationContext : JsonSerializerContext
    {
    }
}
