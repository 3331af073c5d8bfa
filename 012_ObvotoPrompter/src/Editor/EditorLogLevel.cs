/*
 * Editor log severities with explicit ascending values from 0 to 5, serialized as names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorLogLevel>))]
public enum EditorLogLevel
{
    Trace = 0,
    Debug = 1,
    Information = 2,
    Warning = 3,
    Error = 4,
    Critical = 5,
}
