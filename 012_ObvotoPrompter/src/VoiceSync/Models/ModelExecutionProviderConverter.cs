/*
 * Converts ModelExecutionProvider values to and from JSON strings, reading them case-insensitively
 * and writing the member name.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models;

internal sealed class ModelExecutionProviderConverter : JsonConverter<ModelExecutionProvider>
{
    public override ModelExecutionProvider Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Non-string tokens and unknown names map to Invalid instead of throwing. Enum.TryParse
        // also accepts numeric strings such as "1".
        return reader.TokenType == JsonTokenType.String
               && Enum.TryParse<ModelExecutionProvider>(reader.GetString(), ignoreCase: true, out var executionProvider)
            ? executionProvider
            : ModelExecutionProvider.Invalid;
    }

    public override void Write(Utf8JsonWriter writer, ModelExecutionProvider value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }
}
