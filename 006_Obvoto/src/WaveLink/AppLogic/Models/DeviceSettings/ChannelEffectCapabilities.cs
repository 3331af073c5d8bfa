using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings
{
    /// <summary>
    /// <para>
    /// Represents the channel effect (DSP) capabilities of a wave device as seen from the UI layer:
    /// the connection type, the set of available parameter keys, and whether the device supports
    /// hardware effects at all.
    /// </para>
    /// <para>
    /// Use <see cref="Has(ChannelEffectParameter)"/> inside the device-settings page factories to
    /// pick which parameter descriptors to add to a page. The other properties are intended for
    /// page-level visibility.
    /// </para>
    /// </summary>
    public sealed class ChannelEffectCapabilities
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChannelEffectCapabilities"/>.
        /// </summary>
        /// <param name="waveDeviceType">The wave device type this capability set describes.</param>
        /// <param name="availableParameterKeys">The set of channel effect parameter keys that apply to this device connection.</param>
        /// <param name="supportsDsp">Whether the connection supports hardware (DSP) channel effects.</param>
        public ChannelEffectCapabilities(WaveDeviceType waveDeviceType, IReadOnlySet<string> availableParameterKeys, bool supportsDsp)
        {
            WaveDeviceType = waveDeviceType;
            AvailableParameterKeys = availableParameterKeys;
            SupportsDsp = supportsDsp;
        }

        /// <summary>
        /// Gets the wave device type this capability set describes.
        /// </summary>
        public WaveDeviceType WaveDeviceType { get; }

        /// <summary>
        /// Gets the set of channel effect parameter keys that are available on this device connection.
        /// </summary>
        public IReadOnlySet<string> AvailableParameterKeys { get; }

        /// <summary>
        /// Gets whether the connection supports hardware (DSP) channel effects.
        /// </summary>
        public bool SupportsDsp { get; }

        /// <summary>
        /// Determines whether this capability set contains the given channel effect parameter.
        /// Use this inside the device-settings page factories to decide which parameter
        /// descriptors to add to a page.
        /// </summary>
        /// <param name="parameter">The channel effect parameter to check.</param>
        public bool Has(ChannelEffectParameter parameter)
        {
            // The match is by key string only, so two parameters that share a key count as the
            // same parameter.
            return AvailableParameterKeys.Contains(parameter.Key);
        }

        /// <summary>
        /// Whether the Lowcut controls are shown as the simple on/off switch.
        /// </summary>
        public bool ShowLowcutOnOff => Has(ChannelEffectParameters.LowCut);

        /// <summary>
        /// Whether the Lowcut controls are shown as the XLR pair (Lowcut 1 + 2).
        /// </summary>
        public bool ShowLowcutXLR => Has(ChannelEffectParameters.LowCut1)
                                 && Has(ChannelEffectParameters.LowCut2);

        /// <summary>
        /// Whether the Expander controls are shown.
        /// </summary>
        public bool ShowExpander => Has(ChannelEffectParameters.ExpanderEnabled);

        /// <summary>
        /// Whether the Compressor controls are shown.
        /// </summary>
        public bool ShowCompressor => Has(ChannelEffectParameters.CompressorEnabled);

        /// <summary>
        /// Whether the 4-band Equalizer controls are shown.
        /// </summary>
        public bool ShowFourBandEqualizer => Has(ChannelEffectParameters.EqualizerEnabled);

        /// <summary>
        /// Whether the BetterMaker controls are shown.
        /// </summary>
        public bool ShowBetterMaker => Has(ChannelEffectParameters.BetterMakerEnabled);

        /// <summary>
        /// Page-level visibility for the Hardware Effects section: shown if the device supports DSP
        /// or has any Lowcut control set.
        /// </summary>
        public bool ShowHardwareEffectsSection => ShowLowcutOnOff || ShowLowcutXLR || SupportsDsp;

        // Devices with no native channel effects (no DSP, no Lowcut) — Voxara, WaveGo.
        // When adding a new device, extend this set if its channel-effect catalogue is empty.
        private static bool HasNoChannelEffects(WaveDeviceType waveDeviceType)
            => waveDeviceType == WaveDeviceType.ElmetecVoxara
            || waveDeviceType == WaveDeviceType.WaveGo;

        /// <summary>
        /// Builds a <see cref="ChannelEffectCapabilities"/> for the local audio-engine device.
        /// Across all device/subtype combinations the logic is identical: the XLR Pro subtypes have no hardware channel
        /// effects at all, Voxara and WaveGo expose none either; otherwise each effect is
        /// included only when the device advertises its underlying device-setting parameter.
        /// </summary>
        public static ChannelEffectCapabilities CreateLocal(
            WaveDeviceType waveDeviceType,
            XLRProSubType xlrProSubType,
            IReadOnlySet<DeviceSettingParameter> supportedParameters)
        {
            // The XLR Pro 2 subtypes and devices with no effects get an empty key set and no DSP,
            // whatever parameters they advertise.
            bool noSupport = xlrProSubType is XLRProSubType.XLRPro2 or XLRProSubType.XLRPro2FW2
                          || HasNoChannelEffects(waveDeviceType);

            var availableKeys = new HashSet<string>();
            if (!noSupport)
            {
                foreach (var param in ChannelEffectParameters.All)
                {
                    // Parameters with no device parameter behind them are never added for a local
                    // device.
                    if (param.DeviceParameter is not null && supportedParameters.Contains(param.DeviceParameter))
                    {
                        availableKeys.Add(param.Key);
                    }
                }
            }

            // The DSP section depends on any DSP-type setting being present, not only on the
            // effects listed in the catalogue, so it can show even when no effect key matched.
            bool supportsHardwareEffects = !noSupport
                && supportedParameters.Any(p => p.SettingType == DeviceSettingType.DSP);

            return new ChannelEffectCapabilities(waveDeviceType, availableKeys, supportsHardwareEffects);
        }

        /// <summary>
        /// A capability set with no available parameters and no DSP support, for the "no device
        /// selected" state. Built independently of <see cref="CreateLocal"/> so it never depends
        /// on any platform audio-engine object.
        /// </summary>
        public static ChannelEffectCapabilities None { get; } = new(
            WaveDeviceType.NoWaveDevice,
            new HashSet<string>(),
            false);
    }
}
