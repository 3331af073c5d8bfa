/*
 * Maps WaveDeviceType to and from plain JSON integers, reading through GetInt32 and writing the
 * enum's int value.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// Remote peers emit numeric WaveDeviceType values.
/// </summary>
internal sealed class WaveDeviceTypeNumericJsonConverter : JsonConverter<WaveDeviceType>
{
    /// <summary>
    /// The cast has no range check, so any integer is accepted; GetInt32 throws on non-numeric
    /// tokens.
    /// </summary>
    public override WaveDeviceType Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options) =>
        (WaveDeviceType)reader.GetInt32();

    public override void Write(
        Utf8JsonWriter writer,
        WaveDeviceType value,
        JsonSerializerOptions options) =>
        writer.WriteNumberValue((int)value);
}
