/*
 * Defines the text alignment and editor theme choices, each read and written by System.Text.Json
 * as the lowercase name on its member instead of the C# identifier or its number.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorTextAlignment>))]
public enum EditorTextAlignment
{
    [JsonStringEnumMemberName("left")]
    Left,
    [JsonStringEnumMemberName("center")]
    Center,
    [JsonStringEnumMemberName("right")]
    Right,
    [JsonStringEnumMemberName("justify")]
    Justify,
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorTheme>))]
public enum EditorTheme
{
    [JsonStringEnumMemberName("light")]
    Light,
    [JsonStringEnumMemberName("dark")]
    Dark,

}
