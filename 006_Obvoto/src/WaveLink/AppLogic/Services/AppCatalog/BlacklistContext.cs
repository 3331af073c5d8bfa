namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

using global::System.Text.Json.Serialization;

[JsonSerializable(typeof(Blacklist))]
internal partial class BlacklistContext : JsonSerializerContext
{
}
