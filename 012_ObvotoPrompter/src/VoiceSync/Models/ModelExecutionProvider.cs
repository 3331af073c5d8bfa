/*
 * Speech model kinds serialized through a custom JSON converter, with Invalid as a separate value.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models;

[JsonConverter(typeof(ModelExecutionProviderConverter))]
internal enum ModelExecutionProvider
{
    Wav2Vec2,
    Nemo,
    Invalid
}
