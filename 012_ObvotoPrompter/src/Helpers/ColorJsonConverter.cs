/*
 * Converts a Windows.UI.Color to and from a JSON hex string through the ColorExtensions helpers.
 * Reading accepts only a non-blank string token.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obvoto.BaseClasses.WinUI.Extensions;
using Windows.UI;
using WindowsColor = Windows.UI.Color;

namespace Obvoto.Prompter.Helpers;

internal sealed class ColorJsonConverter : JsonConverter<WindowsColor>
{
    public override WindowsColor Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Any non-string token, including a JSON null or a number, ends in a JsonException rather
        // than a default color.
        if (reader.TokenType is not JsonTokenType.String)
        {
            throw new JsonException($"Expected a hex color string but got {reader.TokenType}.");
        }

        var hexString = reader.GetString();

        // A blank string throws too, and parsing the hex text is left to FromHexString.
        return string.IsNullOrWhiteSpace(hexString)
            ? throw new JsonException("Color hex string was null or empty.")
            : ColorExtensions.FromHexString(hexString);
    }

    public override void Write(Utf8JsonWriter writer, WindowsColor value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToHexString());
    }
}
