using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using System.Collections.Generic;

namespace Obvoto.WaveLink.Configuration
{   
    /// <summary>
    ///     A static class containing all the different settings.
    /// </summary>
    public static class WaveLinkSettings
    {
        /// <summary>
        /// Every dictionary and list default below is a single instance created once with the
        /// setting, not a fresh copy per read.
        /// </summary>
        public static Setting<IDictionary<string, string>> SerializedSampleValues { get; } = new("General", "SerializedSampleValues", new Dictionary<string, string>());

        /// <summary>
        /// Keyed per entry; an id with no entry is left to the caller to treat as the default.
        /// </summary>
        public static Setting<IDictionary<string, bool>> AlwaysShowSliders { get; } = new("General", "AlwaysShowSliders", new Dictionary<string, bool>());
        /// <summary>
        ///     Serial numbers of the Obvoto devices that were onboarded inside Wave Link.
        /// </summary>
        public static Setting<IList<string>> OnboardedObvotoDeviceSerialNumbers { get; } = new("General", "OnboardedObvotoDeviceSerialNumbers", new List<string>());

        /// <summary>
        /// Off by default, so new plugins are not announced until the user opts in.
        /// </summary>
        public static Setting<bool> InformOnNewPlugins { get; } = new("General", "InformOnNewPlugins", false);

        /// <summary>
        ///     Last xlr value that user chose for Lowcut Filter.
        /// </summary>
        public static Setting<int> LatestLowcutFilterXlrValue { get; } = new("General", "LatestLowcutFilterXlrValue", (int)LowcutXlrValues.Hz80);

        /// <summary>
        /// Whether or not the app is started for the first time after installation.
        /// </summary>
        public static Setting<bool> IsFirstAppStart { get; } = new("General", "IsFirstAppStart", true);        

        /// <summary>
        /// Shared state for showing and resuming the first mixing table onboarding tutorial (per tutorial key).
        /// </summary>
        public static Setting<IDictionary<string, bool>> OnboardingTutorialState { get; } = new("General", "OnboardingTutorialState", new Dictionary<string, bool>());
        /// <summary>
        /// Separate from the per-key tutorial state above; it is a single flag for the mixer
        /// onboarding.
        /// </summary>
        public static Setting<bool> WasMixerOnboardingShown { get; } = new("General", "WasMixerOnboardingShown", false);

        /// <summary>
        ///     Tracks whether the Navigation pane is open or not.
        /// </summary>
        public static Setting<bool> IsNavigationPaneOpen { get; } = new("General", "IsNavigationPaneOpen", true);
        /// <summary>
        /// The two latency warnings are tracked separately, so showing one does not suppress the
        /// other.
        /// </summary>
        public static Setting<bool> SelfMonitoringLatencyWarningShownForInputAndMonitoring { get; } = new("General", "SelfMonitoringLatencyWarningShownForInputAndMonitoring", false);
        public static Setting<bool> SelfMonitoringLatencyWarningShownForEffects { get; } = new("General", "SelfMonitoringLatencyWarningShownForEffects", false);

        /// <summary>
        /// Whether the app was launched in compact microphone view.
        /// </summary>
        public static Setting<bool> CompactViewOpen { get; } = new("General", "CompactViewOpen", false);

        /// <summary>
        /// Tracks whether the app was launched in the compact horizontal layout.
        /// </summary>
        public static Setting<bool> HorizontalCompactViewOpen { get; } = new("General", "HorizontalCompactViewOpen", false);

        /// <summary>
        /// Persists the last widened horizontal compact mix-tile id.
        /// Empty means the glance mix tile; non-empty means that output mix is widened.
        /// </summary>
        public static Setting<string> HorizontalCompactSelectedMixId { get; } = new("General", "HorizontalCompactSelectedMixId", string.Empty);

        /// <summary>
        /// The default points at the local machine on port 4455; the host and port share one
        /// string.
        /// </summary>
        public static Setting<string> ObsHost { get; } = new("Network", "ObsHost", "localhost:4455");
        /// <summary>
        /// Stored as a plain string setting with an empty default, meaning no password is sent.
        /// </summary>
        public static Setting<string> ObsPassword { get; } = new("Network", "ObsPassword", string.Empty);
        public static Setting<bool> ObsAutoConnect { get; } = new("Network", "ObsAutoConnect", false);
        public static Setting<bool> ObsHasConnectedBefore { get; } = new("Network", "ObsHasConnectedBefore", false);
        public static Setting<bool> ObsAutoBackupNoticeShown { get; } = new("Network", "ObsAutoBackupNoticeShown", false);
        public static Setting<bool> ObsBreakingUpdateOptOut { get; } = new("Network", "ObsBreakingUpdateOptOut", false);
        /// <summary>
        /// An empty string means no restore is waiting for a version check.
        /// </summary>
        public static Setting<string> ObsPendingRestoreExpectedVersion { get; } = new("Network", "ObsPendingRestoreExpectedVersion", string.Empty);
        /// <summary>
        /// Holds the paths or names of recent manual backups; empty by default.
        /// </summary>
        public static Setting<IList<string>> ObsRecentManualBackups { get; } = new("Network", "ObsRecentManualBackups", new List<string>());
    }
}
