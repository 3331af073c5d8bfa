/*
 * Block kinds of the editor document, serialized as camelCase strings through explicit member
 * names rather than as numbers.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Block types that match the markdown syntax since that's how it will be stored.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<EditorBlockType>))]
public enum EditorBlockType
{
    /// <summary>
    /// Paragraph is value 0, so an uninitialized block type reads as a paragraph.
    /// </summary>
    [JsonStringEnumMemberName("paragraph")]
    Paragraph,

    [JsonStringEnumMemberName("heading1")]
    Heading1,

    [JsonStringEnumMemberName("heading2")]
    Heading2,

    [JsonStringEnumMemberName("heading3")]
    Heading3,

    [JsonStringEnumMemberName("bulletListItem")]
    BulletListItem,

    [JsonStringEnumMemberName("numberedListItem")]
    NumberedListItem,

    [JsonStringEnumMemberName("quote")]
    Quote,

    [JsonStringEnumMemberName("codeBlock")]
    CodeBlock,

    /// <summary>
    /// Toggle variants are separate values from the plain list items and headings, not flags
    /// combined with them.
    /// </summary>
    [JsonStringEnumMemberName("toggleListItem")]
    ToggleListItem,

    [JsonStringEnumMemberName("toggleHeading1")]
    ToggleHeading1,

    [JsonStringEnumMemberName("toggleHeading2")]
    ToggleHeading2,

    [JsonStringEnumMemberName("toggleHeading3")]
    ToggleHeading3,
}
