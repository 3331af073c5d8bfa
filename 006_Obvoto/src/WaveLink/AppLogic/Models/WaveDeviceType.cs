using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Models;
/// <summary>
/// Serialized by WaveDeviceTypeJsonConverter, not by default enum handling.
/// </summary>
[JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
public enum WaveDeviceType
{
    /// <summary>
    /// Each model is followed by its Dfu variant; NoWaveDevice is zero, the default.
    /// </summary>
    NoWaveDevice,
    Wave1,
    Wave1Dfu,
    Wave3,
    Wave3Dfu,
    WaveXLR,
    WaveXlrDfu,
    WaveXLRDock,
    WaveXLRDockDfu,
    WaveNeo,
    WaveNeoDfu,
    WaveXLRMk2,
    WaveXLRMk2Dfu,
    WaveXLRMk2Dock,
    WaveXLRMk2DockDfu,
    WaveXLRPro,
    WaveXLRProDfu,
    Wave3MK2,
    Wave3MK2Dfu,
    WaveGo,
    ElmetecVoxara,
    Display,
    Virtual,

    // Appended: reported to plug-ins like the XLR Pro.
    WaveXLRServer,

    // Appended for the kinds the Wave Link view models tell apart; no device detection reports them yet.
    SoftwareOutput,
    OsMixer,
    Container,
    Sample,
    VirtualHeadphoneDevice,
    WAVE_7HD,
    WAVE_7HD_2,
    NEKKO,
    WaveLink4,
    WaveLinkXLR
}

/// <summary>
/// None is zero, for devices with no XLR Pro sub type.
/// </summary>
public enum XLRProSubType
{
    None,
    Mic1,
    Mic2,
    LineIn,
    USBAux,
    XLRPro2,
    XLRPro2FW2
}
