/*
 * Provides the value conversions used by the view bindings. The static Converters class maps
 * enums, flags and icon IDs to visibilities, brushes, glyph strings, image URIs and localized
 * text. NormalizedToDecibelConverter maps between a normalized level and decibels by linear
 * interpolation over a settable lookup table, and logs and returns zero on bad input.
 * NormalizedToDecibelStringConverter sends its decibel result through a decibel formatter.
 * NormalizedToRatioStringConverter renders a wet/dry percentage pair, and
 * StackMultiItemSizeConverter maps stack sizes to pixel sizes and back.
 */
using System;
using System.Globalization;
using System.Linq;
using Windows.UI;
using Obvoto.WaveLink.Views.Resources.Icons;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.MixingTable;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

using AppLogic_Enums = Obvoto.WaveLink.AppLogic.Datatypes.Enums;

namespace Obvoto.WaveLink.Views.Resources.Converters;

public static class Converters
{
    public static Uri AudioDeviceInfoToImageUri(AudioDeviceInfo deviceType) => deviceType.ToDeviceImage();

    public static Visibility InputChannelTypeSoftwareToVisible(InputChannelType channelType) => channelType == InputChannelType.Software ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility InputChannelTypeHardwareToVisible(InputChannelType channelType) => channelType == InputChannelType.Hardware ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// False gives fully transparent (0.0), not a dimmed value.
    /// </summary>
    public static double BoolToOpacityConverter(bool isEnabled) => isEnabled ? 1.0 : 0.0;

    public static Windows.UI.Text.FontWeight BoolToFontWeightConverter(bool isEmphasized) => isEmphasized ? FontWeights.SemiBold : FontWeights.Normal;

    /// <summary>
    /// Virtual outputs get the name wrapped in a localized format string; other outputs show the
    /// raw name.
    /// </summary>
    public static string GetFormattedOutputDevice(string name, bool isVirtual) => isVirtual ? LocalizedString.GetFormatted(@"MixingTable_Output_Device_Virtual", name) : name;

    public static Visibility StringToVisible(string value) => String.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;

    public static Uri EntityToDeviceImage(WaveDeviceType waveDeviceType)
        => new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(waveDeviceType));

    public static Uri EntityToDeviceImage(WaveDeviceType waveDeviceType, DeviceImageSelector selector)
        => new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(waveDeviceType, selector));

    /// <summary>
    /// The color-variant overload always pairs the variant with HardwareType.Default.
    /// </summary>
    public static Uri EntityToDeviceImage(WaveDeviceType waveDeviceType, HardwareColorVariant hardwareColorVariant)
        => new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(waveDeviceType, new DeviceImageSelector(hardwareColorVariant, HardwareType.Default)));

    /// <summary>
    /// These icon lookups scan AllIcons for a matching Id. An unknown ID gives an empty glyph or
    /// Transparent instead of throwing.
    /// </summary>
    public static string IconIdToGlyph(Guid iconId) => IconDefinitions.AllIcons.FirstOrDefault(icon => icon.Id.Equals(iconId))?.IconGlyph ?? string.Empty;

    public static Color IconIdToForegroundColor(Guid iconId) => IconDefinitions.AllIcons.FirstOrDefault(icon => icon.Id.Equals(iconId))?.Foreground ?? Colors.Transparent;

    public static Color IconIdToBackgroundColor(Guid iconId) => IconDefinitions.AllIcons.FirstOrDefault(icon => icon.Id.Equals(iconId))?.Background ?? Colors.Transparent;

    public static Visibility DefaultInputToVisible(Guid iconId) => iconId == IconIds.DefaultInputId ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility DefaultInputToCollapsed(Guid iconId) => iconId == IconIds.DefaultInputId ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Visible whenever at least one input is missing.
    /// </summary>
    public static Visibility GetUnavailableVisibility(InputPresence inputPresence) => inputPresence.AllInputsPresent ? Visibility.Collapsed : Visibility.Visible;

    public static Brush GetIsMutedBorderBrush(bool isInputChannelMuted) => new SolidColorBrush(isInputChannelMuted ? Colors.Red : Colors.Transparent);

    /// <summary>
    /// Muted uses red at 0.1 opacity; each call allocates a new brush.
    /// </summary>
    public static Brush GetIsMutedBorderBackgroundBrush(bool isInputChannelMuted) => isInputChannelMuted ? new SolidColorBrush(Colors.Red) {Opacity = 0.1} : new SolidColorBrush(Colors.Transparent);

    /// <summary>
    /// The XLRPro2FW2 subtype takes precedence and gets one fixed glyph whatever the mute state.
    /// </summary>
    public static string ToMicrophoneIconGlyph(bool isMuted, XLRProSubType xlrProSubType) => xlrProSubType == XLRProSubType.XLRPro2FW2 ? "\uF066" : isMuted ? "\uEE70" : "\uEE6C";

    public static string GetLowcutFilterLabel(WaveDeviceType waveDeviceType)
        => LocalizedString.Get(GetLowcutFilterLabelKey(waveDeviceType));

    /// <summary>
    /// Wave1 and Wave3 share their own key; every other device type uses the generic title key.
    /// </summary>
    public static string GetLowcutFilterLabelKey(WaveDeviceType waveDeviceType)
        => waveDeviceType is (WaveDeviceType.Wave1 or WaveDeviceType.Wave3)
            ? "ObvotoDevice_LowCutOnOff_Wave1_Wave3"
            : "ObvotoDevice_LowCutOnOff_Title";

    public static string LoadingStatusToString(LoadingStatus status, object[] formatArgs)
    {
        if (status == LoadingStatus.None)
        {
            return string.Empty;
        }

        // The key comes from the enum member's name, so every non-None status needs a matching
        // LoadingScreen_Status_ resource.
        var localizationKey = $"LoadingScreen_Status_{status}";
        // With no format arguments the resource is returned as is, so braces in it are not treated
        // as placeholders.
        return formatArgs.Length == 0
            ? LocalizedString.Get(localizationKey)
            : string.Format(LocalizedString.Get(localizationKey), formatArgs);
    }

    /// <summary>
    /// Returns null when the key is missing or the resource is not a Style.
    /// </summary>
    public static Style? StyleKeyToStyle(string styleKey) => Application.Current.Resources.TryGetValue(styleKey, out var value) ? value as Style : null;

    public static string FormatLatency(string latency)
    {
        // Null, empty, unparsable or negative input all show 0. Invariant parsing means "12.5" is
        // read the same under any UI culture.
        if (string.IsNullOrEmpty(latency) ||
           !double.TryParse(latency, NumberStyles.Float, CultureInfo.InvariantCulture, out var latencyValue) ||
            latencyValue < 0)
        {
            return LocalizedString.GetFormatted("WaveCast.SliderTooltip.Milliseconds", "0");
        }

        // F0 rounds to whole milliseconds, for example "12.6" gives "13".
        var formatted = latencyValue.ToString("F0", CultureInfo.InvariantCulture);
        return LocalizedString.GetFormatted("WaveCast.SliderTooltip.Milliseconds", formatted);
    }

    /// <summary>
    /// Any stability value not listed falls to the last glyph.
    /// </summary>
    public static string GetStabilityIconGlyph(AppLogic_Enums.WaveCastStability stability)
        => stability switch
        {
            AppLogic_Enums.WaveCastStability.Bad => "\uEF9C",
            AppLogic_Enums.WaveCastStability.Medium => "\uEF9E",
            AppLogic_Enums.WaveCastStability.Good => "\uEFA0",
            AppLogic_Enums.WaveCastStability.Best => "\uEF98",
            _ => "\uEF9A"
        };

    public static string ExpandedToChevronGlyph(bool isExpanded) => isExpanded ? "\uEB26" : "\uEB1E";

    public static string RowStatusIconGlyph(bool isDecidedOrResolved) => isDecidedOrResolved ? "\uEB17" : "\uEB33";

    /// <summary>
    /// Both brushes are looked up by key in the application resources on every call.
    /// </summary>
    public static Microsoft.UI.Xaml.Media.Brush RowStatusIconForeground(bool isDecidedOrResolved) =>
        isDecidedOrResolved
            ? (Microsoft.UI.Xaml.Media.Brush) Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorSuccessBrush"]
            : (Microsoft.UI.Xaml.Media.Brush) Microsoft.UI.Xaml.Application.Current.Resources["TextFillColorSecondaryBrush"];

    /// <summary>
    /// When disconnected, a fixed glyph replaces the stability glyph.
    /// </summary>
    public static string GetWaveCastCompactIconGlyph(bool isConnected, AppLogic_Enums.WaveCastStability quality)
        => isConnected ? GetStabilityIconGlyph(quality) : "\uEE03";

    /// <summary>
    /// Hidden when either flag is true.
    /// </summary>
    public static Visibility GetConnectFlowVisibility(bool hasBlockingError, bool isJustConnected)
        => hasBlockingError || isJustConnected
            ? Visibility.Collapsed
            : Visibility.Visible;
}

public class NormalizedToDecibelConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    private readonly Microsoft.Extensions.Logging.ILogger<NormalizedToDecibelConverter> _log;

    /// <summary>
    /// Starts empty, so both directions log and return zero until a table is assigned. Rows must
    /// ascend by normalized value and, for ConvertBack, by decibels too.
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<(double normalized, double decibel)> LookupTable { get; set; } = Array.Empty<(double normalized, double decibel)>();

    public NormalizedToDecibelConverter()
    {
        // Resolving the logger here means the converter can only be constructed after
        // App.Current.Services is available.
        var loggerFactory = App.Current.Services.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>();
        this._log = loggerFactory.CreateLogger<NormalizedToDecibelConverter>();
    }

    public object Convert(object value, System.Type targetType, object parameter, string language)
    {
        float normalizedValue;
        switch (value)
        {
            // Only float is accepted; a boxed double is logged as a type error.
            case float f:
                normalizedValue = f;
                break;
            default:
                this._log.LogError("Expected value to be of type float, but got {Type}.", value?.GetType().FullName ?? "null");
                return 0.0;
        }

        if (LookupTable.Count == 0)
        {
            this._log.LogError("LookupTable is empty.");
            return 0.0;
        }

        // LookupTable is sorted in ascending order by normalized value.
        for (var i = 0; i < LookupTable.Count - 1; i++)
        {
            var (normalizedValue1, decibel1) = LookupTable[i];
            var (normalizedValue2, decibel2) = LookupTable[i + 1];

            // Each segment is half-open [n1, n2), so a value on an inner boundary uses the upper
            // segment. The last row is never matched here and is handled after the loop.
            if (!(normalizedValue1 <= normalizedValue) || !(normalizedValue < normalizedValue2))
            {
                continue;
            }

            var normalizedFraction = (normalizedValue - normalizedValue1) / (normalizedValue2 - normalizedValue1);

            return decibel1 + ((decibel2 - decibel1) * normalizedFraction);
        }

        var (lastNormalized, lastDecibel) = LookupTable.Last();

        // Only a value within 0.001 of the last row returns its decibel. Values below the first
        // row or above the last row log and return 0.0; with a single row, only this check runs.
        if (Math.Abs(normalizedValue - lastNormalized) < 0.001)
        {
            return lastDecibel;
        }

        this._log.LogError("Normalized value {NormalizedValue} is out of bounds.", normalizedValue);
        return 0.0;
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, string language)
    {
        double decibelValue;
        switch (value)
        {
            case double d:
                decibelValue = d;
                break;
            default:
                this._log.LogError("Expected value to be of type double, but got {Type}.", value?.GetType().FullName ?? "null");
                return 0.0f;
        }

        if (LookupTable.Count == 0)
        {
            this._log.LogError("LookupTable is empty.");
            return 0.0f;
        }

        // LookupTable is sorted in ascending order by normalized value.
        for (var i = 0; i < LookupTable.Count - 1; i++)
        {
            var (normalizedValue1, decibel1) = LookupTable[i];
            var (normalizedValue2, decibel2) = LookupTable[i + 1];

            // This searches the decibel column, so it needs decibels that rise with the normalized
            // values. With the table above, -10 falls between -20 and 0, the fraction is 0.5, and
            // the result is (float)(0.5+0.5*0.5)=0.75.
            if (!(decibel1 <= decibelValue) || !(decibelValue < decibel2))
            {
                continue;
            }

            var decibelFraction = (decibelValue - decibel1) / (decibel2 - decibel1);

            return (float)(normalizedValue1 + ((normalizedValue2 - normalizedValue1) * decibelFraction));
        }

        var (lastNormalized, lastDecibel) = LookupTable.Last();

        // Mirrors Convert: a value near the last decibel returns the last normalized value, and
        // anything else out of range logs and returns 0.0f.
        if (Math.Abs(decibelValue - lastDecibel) < 0.001)
        {
            return (float)lastNormalized;
        }

        this._log.LogError("Decibel value {DecibelValue} is out of bounds.", decibelValue);
        return 0.0f;
    }
}

public class NormalizedToDecibelStringConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    public System.Collections.Generic.IReadOnlyList<(double normalized, double decibel)> LookupTable
    {
        get => this._normalizedToDecibelConverter.LookupTable;
        set => this._normalizedToDecibelConverter.LookupTable = value;
    }

    /// <summary>
    /// The LookupTable property forwards to this inner instance, whose construction also resolves
    /// the logger.
    /// </summary>
    private readonly NormalizedToDecibelConverter _normalizedToDecibelConverter = new();
    private readonly Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.DecibelToStringConverter _decibelToStringConverter = new();

    public object Convert(object value, System.Type targetType, object parameter, string language)
    {
        // The inner Convert returns a double on every path, including 0.0 on errors, so bad input
        // is formatted as 0 dB.
        var decibelValue = (double)this._normalizedToDecibelConverter.Convert(value, typeof(double), parameter, language);
        return this._decibelToStringConverter.Convert(decibelValue, targetType, parameter, language);
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, string language) => throw new System.NotImplementedException();
}

public class NormalizedToRatioStringConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    public object Convert(object value, System.Type targetType, object parameter, string language)
    {
        // Accepts a boxed double or float; anything else, including null, counts as 0 and gives
        // "0/100". For example, 0.3 gives 30 and "30/70".
        var normalized = value as double? ?? value as float? ?? 0;
        var wetPercent = (int)Math.Round(normalized * 100);
        // Input is not clamped, so the two parts always sum to 100, even for values outside 0 to
        // 1.
        var dryPercent = 100 - wetPercent;
        return $"{wetPercent}/{dryPercent}";
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, string language) => throw new System.NotImplementedException();
}

/// <summary>
/// Converter that convert a Stack size (Small, Medium, Large or Extra-Large) to a double representing the size in pixels.
/// The static methods are design to be used in xaml converter bind.
/// </summary>
internal class StackMultiItemSizeConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    /// <summary>
    /// Do the conversion from the enum Datatype.StackSize to the matching double.
    /// </summary>
    public static double Convert(DataTypes.StackSize variable)
    {
        // Each step doubles the pixel size.
        return variable switch
        {
            DataTypes.StackSize.S => 16,
            DataTypes.StackSize.M => 32,
            DataTypes.StackSize.L => 64,
            DataTypes.StackSize.XL => 128,
            _ => throw new System.NotImplementedException()
        };
    }

    /// <summary>
    /// Do the conversion from a double (size in pixel) to the matching Datatype.StackSize.
    /// </summary>
    public static DataTypes.StackSize ConvertBack(double size)
    {
        // The arms are tested in order as inclusive upper bounds. For example, 20 fails <= 16 and
        // matches <= 32, giving M. Zero and negative sizes give S, and anything above 128 throws.
        return size switch
        {
            <= 16 => DataTypes.StackSize.S,
            <= 32 => DataTypes.StackSize.M,
            <= 64 => DataTypes.StackSize.L,
            <= 128 => DataTypes.StackSize.XL,
            _ => throw new System.NotImplementedException()
        };
    }

    /// <summary>
    /// Helper for xaml binder conversion from Datatype.StackSize to the matching double (size in pixel).
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Any value that is not a StackSize, null included, falls back to the S size of 16.
        switch (value)
        {
            case DataTypes.StackSize:
                {
                }
                break;

            default:
                return StackMultiItemSizeConverter.Convert(DataTypes.StackSize.S);
        }

        // Do the conversion from Datatype.StackSize to double
        return StackMultiItemSizeConverter.Convert((DataTypes.StackSize)value);
    }

    /// <summary>
    /// Helper for xaml binder conversion from double (size in pixel) to the matching Datatype.StackSize.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Anything but a boxed double throws, so the binding source must supply a double.
        switch (value)
        {
            case double:
                {
                }
                break;

            default:
                throw new ArgumentException(@"Expected value to be of type double.", nameof(value));
        }

        // Do the conversion from double to Datatype.StackSize
        return StackMultiItemSizeConverter.ConvertBack((double)value);
    }
}
