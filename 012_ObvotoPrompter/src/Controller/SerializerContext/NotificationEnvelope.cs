/*
 * Holds a notification's type value, serialized under the JSON key "type".
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Controller.SerializerContext;

internal sealed record NotificationEnvelope<T>([property: JsonPropertyName("type")] T Type);
