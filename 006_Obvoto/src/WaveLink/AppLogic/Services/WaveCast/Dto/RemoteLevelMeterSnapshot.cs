/*
 * Carries live left and right levels for a machine's mixes and channels, and serialises them in a
 * compact JSON form through the attached converter. Write emits
 * {"m":[[id,left,right],...],"h":[...]} with each level as a 0..255 integer. Read walks that shape
 * token by token, skips anything it does not recognise, and turns the integers back into 0..1
 * floats. Only the two lists are written, so ComputerName keeps its default after a round trip.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

[JsonConverter(typeof(RemoteLevelMeterJsonConverter))]
public class RemoteLevelMeterSnapshot
{
    public string ComputerName { get; set; } = string.Empty;
    public List<RemoteLevelMeterDto> Mixes { get; set; } = new();
    public List<RemoteLevelMeterDto> Channels { get; set; } = new();
}

public class RemoteLevelMeterDto
{
    public string Id { get; set; } = string.Empty;
    public float Left { get; set; }
    public float Right { get; set; }
}

/// <summary>
/// Compact wire form: levels are 8-bit fixed point in a shared 0..1 range.
/// </summary>
internal sealed class RemoteLevelMeterJsonConverter : JsonConverter<RemoteLevelMeterSnapshot>
{
    private const string MixesProperty = "m";
    private const string ChannelsProperty = "h";

    /// <summary>
    /// Scales 0..1 to 0..255, rounds, then clamps. For example, 0.25 becomes 63.75 and then 64, 1.4
    /// gives 357 and clamps to 255, and any negative level gives 0.
    /// </summary>
    internal static byte Quantise(float level) => (byte)Math.Clamp((int)MathF.Round(level * 255f), 0, 255);

    /// <summary>
    /// Reverses Quantise up to rounding: 64 comes back as about 0.251, so a round trip can shift a
    /// level by up to half of 1/255.
    /// </summary>
    internal static float Dequantise(byte level) => level / 255f;

    public override RemoteLevelMeterSnapshot Read(
        ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        RemoteLevelMeterSnapshot snapshot = new();
        if (reader.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException("Expected an object for the level meter snapshot");
        }

        while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
        {
            if (reader.TokenType != JsonTokenType.PropertyName)
            {
                continue;
            }

            string? property = reader.GetString();
            // Moves from the property name to its value, so each branch below starts on the value
            // token.
            reader.Read();
            if (property == MixesProperty)
            {
                ReadEntries(ref reader, snapshot.Mixes);
            }
            else if (property == ChannelsProperty)
            {
                ReadEntries(ref reader, snapshot.Channels);
            }
            else
            {
                // Unknown properties, along with any nested value they hold, are passed over, so
                // extra fields from a sender do not break parsing.
                reader.Skip();
            }
        }

        return snapshot;
    }

    public override void Write(
        Utf8JsonWriter writer, RemoteLevelMeterSnapshot value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        WriteEntries(writer, MixesProperty, value.Mixes);
        WriteEntries(writer, ChannelsProperty, value.Channels);
        writer.WriteEndObject();
    }

    private static void ReadEntries(ref Utf8JsonReader reader, List<RemoteLevelMeterDto> target)
    {
        // A value that is not an array, such as null, is skipped and leaves the target list
        // unchanged.
        if (reader.TokenType != JsonTokenType.StartArray)
        {
            reader.Skip();
            return;
        }

        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            // Only inner arrays count as entries; any other element is skipped.
            if (reader.TokenType != JsonTokenType.StartArray)
            {
                reader.Skip();
                continue;
            }

            reader.Read();
            string id = reader.GetString() ?? string.Empty;
            reader.Read();
            byte left = (byte)reader.GetUInt32();
            reader.Read();
            byte right = (byte)reader.GetUInt32();
            // Skip any elements a newer sender appended to the 3-tuple.
            while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
            {
            }

            target.Add(new RemoteLevelMeterDto { Id = id, Left = Dequantise(left), Right = Dequantise(right) });
        }
    }

    private static void WriteEntries(Utf8JsonWriter writer, string property, List<RemoteLevelMeterDto> entries)
    {
        // Both lists are always written, so an empty one appears as "m":[] rather than being left
        // out.
        writer.WriteStartArray(property);
        foreach (RemoteLevelMeterDto entry in entries)
        {
            writer.WriteStartArray();
            writer.WriteStringValue(entry.Id);
            writer.WriteNumberValue(Quantise(entry.Left));
            writer.WriteNumberValue(Quantise(entry.Right));
            writer.WriteEndArray();
        }

        writer.WriteEndArray();
    }
}
