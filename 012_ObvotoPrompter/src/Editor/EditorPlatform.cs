using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>Identifies the active host environment for the UI.</summary>
[JsonConverter(typeof(JsonStringEnumConverter<EditorPlatform>))]
public enum EditorPlatform
{
    /// <summary>
    /// Written as lowercase strings, "windows" and "macos", not as the member names.
    /// </summary>
    [JsonStringEnumMemberName("windows")]
    Windows,

    [JsonStringEnumMemberName("macos")]
    Macos,
}
