using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// String values of the units for the gain.
/// </summary>
internal static class GainUnitValues
{
    /// <summary>
    /// The unit for the gain is decibels
    /// </summary>
    public const string Decibel = "decibel";

    /// <summary>
    /// The unit for the gain is percent
    /// </summary>
    public const string Percent = "percent";
}

/// <summary>
/// Possible values for the output device type.
/// </summary>
/// <remarks>
/// REST API Docs: "The device type of the output device."
/// </remarks>
[JsonConverter(typeof(JsonStringEnumConverter<SdDeviceType>))]
public enum SdDeviceType
{
    /// <summary>A Stream Deck device</summary>
    SD = 0,

    /// <summary>A Stream Deck Mini device</summary>
    SDMini,

    /// <summary>A Stream Deck XL device</summary>
    SDXL,

    /// <summary>A Stream Deck + device</summary>
    SDPlus,

    /// <summary>A Stream Deck Neo device</summary>
    SDNeo,

    /// <summary> A Stream Deck + XL device </summary>
    SDPlusXL,
}
