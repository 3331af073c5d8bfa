namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.AppCatalog.Suggestions))]
    internal partial class SuggestionsContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
