/*
 * Turns audio devices, network adapters, PC types, link stability and licensing state into icon
 * glyphs, tooltip text and border thickness for XAML bindings. Most icon lookups fetch a named
 * entry from the running App's resources and return its string form, so each key must exist there.
 * The value converters work one way only, and ConvertBack throws.
 */
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using System.Globalization;

namespace Obvoto.WaveCast.UI;

public class SliderTooltipConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Formats a double slider value with the invariant culture, so 250.5 becomes "250.5 ms"
        // whatever the UI language. Any other value passes through unchanged.
        if (value is Double)
        {
            return ((Double)value).ToString(CultureInfo.InvariantCulture) + " ms";
        }

        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}

public class AudioDeviceToIconGlyphConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is AudioDevice device)
        {
            // Input is checked before output, so a device for which both calls return true gets
            // the microphone icon.
            if (device.IsInput())
            {
                return ((App)Application.Current).Resources["icon-microphone-m-outlined"].ToString()!;
            }

            if (device.IsOutput())
            {
                // The device's output channel picks the icon. Aux1 and Aux2 share one icon, and
                // None and any unlisted channel get headphones.
                var resource = device.WLchannel switch
                {
                    WaveLinkOutputChannels.None => "icon-headphones-m-outlined",
                    WaveLinkOutputChannels.System => "icon-display-m-outlined",
                    WaveLinkOutputChannels.SFX => "icon-soundeffect-m-outlined",
                    WaveLinkOutputChannels.Game => "icon-game-m-outlined",
                    WaveLinkOutputChannels.Browser => "icon-globe-m-outlined",
                    WaveLinkOutputChannels.Music => "icon-music-m-outlined",
                    WaveLinkOutputChannels.Aux1 => "icon-auxiliary-m-outlined",
                    WaveLinkOutputChannels.Aux2 => "icon-auxiliary-m-outlined",
                    WaveLinkOutputChannels.Chat => "icon-message-m-outlined",
                    _ => "icon-headphones-m-outlined",
                };

                return ((App)Application.Current).Resources[resource].ToString()!;
            }

            // Devices that are neither input nor output also get headphones, while values that are
            // not devices yield an empty string.
            return (((App)Application.Current).Resources["icon-headphones-m-outlined"].ToString()!);
        }
        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}

public class NetworkAdapterToIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is NetworkAdapter adapter)
        {
            // Only Ethernet and WiFi have their own icons; any other adapter type gets the generic
            // network icon.
            var resource = adapter.Type switch
            {
                AdapterType.Ethernet => "icon-ethernet-m-outlined",
                AdapterType.WiFi => "icon-wifi-l-outlined",
                _ => "icon-network-m-outlined",
            };

            return ((App)Application.Current).Resources[resource].ToString()!;
        }
        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}


public static class Converter
{
    public static string PCTypeToIcon(PCType pcType)
    {
        // Unknown PC types fall back to the gaming icon, the same one Gaming uses.
        var resource = pcType switch
        {
            PCType.Gaming => "icon-game-l-outlined",
            PCType.Streaming => "icon-mediacast-l-outlined",
            _ => "icon-game-l-outlined",
        };

        return ((App)Application.Current).Resources[resource].ToString()!;
    }

    /// <summary>
    /// Returns a literal glyph instead of looking up a resource. The mic-back method below returns
    /// the same two glyphs swapped, so for any PC type the two directions show different glyphs.
    /// </summary>
    public static string PCTypeToAudioOutputDirectionIcon(PCType pcType) => pcType switch
    {
        PCType.Gaming => "\uF0AF",
        PCType.Streaming => "\uF0B0",
        _ => "\uF0AF"
    };


    public static string PCTypeToMicBackDirectionIcon(PCType pcType) => pcType switch
    {
        PCType.Gaming => "\uF0B0",
        PCType.Streaming => "\uF0AF",
        _ => "\uF0B0"
    };

    public static string StabilityToIconGlyph(Stability stability)
    {
        // Each stability level has its own signal icon, and unknown values use the no-connection
        // icon.
        var resource = stability switch
        {
            Stability.noConnection => "icon-signaloff-l-outlined",
            Stability.badStability => "icon-signal1-l-outlined",
            Stability.mediumStability => "icon-signal2-l-outlined",
            Stability.goodStability => "icon-signal3-l-outlined",
            Stability.bestStability => "icon-signal-l-outlined",
            _ => "icon-signaloff-l-outlined",
        };

        return ((App)Application.Current).Resources[resource].ToString()!;
    }

    /// <summary>
    /// Pairs each level with a percentage label, so mediumStability shows "50%". Unknown values
    /// read "No Connection", matching the icon fallback above.
    /// </summary>
    public static string StabilityToToolTip(Stability stability) => stability switch
    {
        Stability.noConnection => "No Connection",
        Stability.badStability => "30%",
        Stability.mediumStability => "50%",
        Stability.goodStability => "70%",
        Stability.bestStability => "100%",
        _ => "No Connection"
    };

    /// <summary>
    /// Only an invalid serial key gets a uniform thickness of 1; every other state gets 0.
    /// </summary>
    public static Thickness LicenseStateToBorderThickness(LicensingStates state) =>
        state == LicensingStates.InvalidSerialKey ? new(1) : new(0);
}
