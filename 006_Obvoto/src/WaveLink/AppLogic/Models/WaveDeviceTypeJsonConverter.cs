/*
 * Reads WaveDeviceType from either a name or a number and writes it as a name, turning any value
 * it cannot place into NoWaveDevice instead of throwing.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Models;

/// <summary>
/// JSON converter that reads <see cref="WaveDeviceType"/> from
/// either the numeric enum value or the string enum name.
/// </summary>
public sealed class WaveDeviceTypeJsonConverter : JsonConverter<WaveDeviceType>
{
    public override WaveDeviceType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.String:
            {
                var stringValue = reader.GetString();
                // Enum.TryParse also accepts numeric strings, so IsDefined is what rejects a
                // string like "999" that parses but names no member.
                return !string.IsNullOrEmpty(stringValue)
                       && Enum.TryParse<WaveDeviceType>(stringValue, ignoreCase: true, out var parsed)
                       && Enum.IsDefined(parsed)
                        ? parsed
                        : WaveDeviceType.NoWaveDevice;
            }

            case JsonTokenType.Number:
            {
                // Numbers outside Int32 or with a fraction fail TryGetInt32 and, like undefined
                // values, yield NoWaveDevice.
                return reader.TryGetInt32(out var intValue) && Enum.IsDefined((WaveDeviceType)intValue)
                        ? (WaveDeviceType)intValue
                        : WaveDeviceType.NoWaveDevice;
            }

            default:
            {
                return WaveDeviceType.NoWaveDevice;
            }
        }
    }

    public override void Write(Utf8JsonWriter writer, WaveDeviceType value, JsonSerializerOptions options)
    {
        // Always writes the member name, which the string branch reads back.
        writer.WriteStringValue(value.ToString());
    }
}
