using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// Parses a Guid, treating a non-string or malformed value as Guid.Empty rather than failing.
/// </summary>
internal sealed class LenientGuidJsonConverter : JsonConverter<System.Guid>
{
    /// <summary>
    /// A malformed or non-string token is skipped entirely, even an object or array, so the reader
    /// stays aligned for the next property.
    /// </summary>
    public override System.Guid Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.String && reader.TryGetGuid(out System.Guid guid)) return guid;
        reader.Skip();
        return System.Guid.Empty;
    }

    public override void Write(Utf8JsonWriter writer, System.Guid value, JsonSerializerOptions options)
        => writer.WriteStringValue(value);
}
