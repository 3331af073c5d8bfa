/*
 * Converts Windows.UI.Color to and from a JSON string: Read accepts only a non-blank string token
 * and parses it with FromHexString, and Write emits ToHexString's form.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Windows.UI;
using Obvoto.BaseClasses.WinUI.Extensions;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// System.Text.Json converter for Windows.UI.Color that serializes as an #AARRGGBB hex string.
/// </summary>
internal sealed class ColorJsonConverter : JsonConverter<Color>
{
	public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		if (reader.TokenType != JsonTokenType.String)
		{
			throw new JsonException($"Expected a hex color string but got {reader.TokenType}.");
		}

		var hex = reader.GetString();
		// A JSON null already fails the token check above, so this rejects empty or whitespace
		// strings.
		if (string.IsNullOrWhiteSpace(hex))
		{
			throw new JsonException("Color hex string was null or empty.");
		}

		return hex.FromHexString();
	}

	public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
	{
		writer.WriteStringValue(value.ToHexString());
	}
}
