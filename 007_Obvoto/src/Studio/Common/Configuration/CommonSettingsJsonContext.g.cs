namespace Obvoto.Studio.Common.Configuration
{
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = true, AllowTrailingCommas = true, UseStringEnumConverter = true)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(bool))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, bool>))]
    internal sealed partial class CommonSettingsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
