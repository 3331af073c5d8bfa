/*
 * Keeps a fixed two-way lookup between WizardPageKey values and the page classes that display
 * them. The forward table is written out literally. The reverse table is derived from it once
 * during static initialization, so both always describe the same pairs. GetPageType throws a
 * KeyNotFoundException with a descriptive message for a key missing from the table.
 * GetKeyForPageType relies on the exception the dictionary indexer throws itself.
 */
using System;
using System.Collections.Generic;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    /// <summary>
    /// Maps logical wizard page keys to their UI page types.
    /// App UI side counterpart of the WizardPageKey enum.
    /// </summary>
    public static class WizardPageTypeRegistry
    {
        #region Fields

        private static readonly Dictionary<WizardPageKey, Type> PageTypesByKey = new()
        {
            [WizardPageKey.FirmwareUpdate] = typeof(WizardFirmwareUpdatePage),
            [WizardPageKey.ConnectMicrophone] = typeof(WizardPageConnectMicrophone),
            [WizardPageKey.ConnectHeadphones] = typeof(WizardPageConnectHeadphones),
            [WizardPageKey.ConnectHeadphonesXLRPro] = typeof(WizardPageConnectHeadphonesXLRPro),
            [WizardPageKey.PositionMicrophone] = typeof(WizardPagePositionMicrophone),
            [WizardPageKey.Gain] = typeof(WizardPageGain),
            [WizardPageKey.AutoGain] = typeof(WizardPageAutoGain),
            [WizardPageKey.Monitoring] = typeof(WizardPageMonitoring),
            [WizardPageKey.HardwareControlsWave1] = typeof(WizardPageHardwareControlsWave1),
            [WizardPageKey.HardwareControlsWave3] = typeof(WizardPageHardwareControlsWave3),
            [WizardPageKey.HardwareControlsWaveNeo] = typeof(WizardPageHardwareControlsWaveNeo),
            [WizardPageKey.HardwareControlsWaveXlr] = typeof(WizardPageHardwareControlsWaveXlr),
            [WizardPageKey.HardwareControlsWaveXlrMk2] = typeof(WizardPageHardwareControlsWaveXlrMk2),
            [WizardPageKey.HardwareControlsWaveXlrPro] = typeof(WizardPageHardwareControlsWaveXlrPro),
            [WizardPageKey.HardwareControlsXlrDock] = typeof(WizardPageHardwareControlsXlrDock),
            [WizardPageKey.HardwareControlsVoxara] = typeof(WizardPageHardwareControlsVoxara),
            [WizardPageKey.VoiceMonitoringXLRPro] = typeof(WizardPageVoiceMonitoringXLRPro),
            [WizardPageKey.ElmetecVoxaraLighting] = typeof(WizardPageElmetecVoxaraLighting),
            [WizardPageKey.WaveGoMobileApp] = typeof(WizardPageWaveGoMobileApp),
        };

        /// <summary>
        /// Static field initializers run in declaration order, so PageTypesByKey is already filled
        /// when BuildReverseMap reads it. Placing this field above it would make the reverse build
        /// enumerate a field that is still null.
        /// </summary>
        private static readonly Dictionary<Type, WizardPageKey> KeysByPageType = BuildReverseMap();

        #endregion Fields

        #region Methods

        /// <summary>
        /// Gets the UI page type for a logical wizard page key.
        /// </summary>
        public static Type GetPageType(WizardPageKey key)
        {
            // TryGetValue is used instead of the indexer so that the thrown exception can name the
            // missing key and point at the compile-switch mismatch.
            if (!PageTypesByKey.TryGetValue(key, out Type? t))
            {
                throw new KeyNotFoundException($"No wizard page type registered for key '{key}' - is its INCLUDE_* compile switch mismatched between this registry and WizardDeviceInfo.WizardPages?");
            }

            return t;
        }

        /// <summary>
        /// Gets the logical wizard page key for a UI page type.
        /// </summary>
        public static WizardPageKey GetKeyForPageType(Type pageType) => KeysByPageType[pageType];

        /// <summary>
        /// Runs only from the KeysByPageType initializer. A later lookup through GetKeyForPageType
        /// for a type not in the forward table throws KeyNotFoundException from the indexer.
        /// </summary>
        private static Dictionary<Type, WizardPageKey> BuildReverseMap()
        {
            Dictionary<Type, WizardPageKey> map = new();

            foreach (KeyValuePair<WizardPageKey, Type> pair in PageTypesByKey)
            {
                // Indexer assignment overwrites, so if two keys ever shared one page type, the key
                // enumerated later would win. In the current table each type appears once, so the
                // map is a full inverse.
                map[pair.Value] = pair.Key;
            }

            return map;
        }

        #endregion Methods
    }
}
