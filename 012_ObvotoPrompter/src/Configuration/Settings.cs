/*
 * Declares the prompter's persisted settings as static properties. Each pairs a category and key
 * name with a default value and the source-generated JSON type info used to serialize it. Plain
 * Setting values hold one value for the whole app, while ScopedSetting values can also be held per
 * device. ScriptAppearanceFor and VoiceSync.Thresholds.For build settings from device identity or
 * language rather than returning a fixed property. Most keys share the "Prompter" category, so a
 * key name identifies a value only together with its category, and one key ("ChatAppearance") is
 * deliberately read through two settings of different types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services.Tracking;
using Windows.Foundation;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Defines the configuration settings for the Prompter.
/// </summary>
internal static class Settings
{
    #region Constants

    /// <summary>
    /// Category shared by nearly every setting here, including those in the nested Scrolling and
    /// Overlays classes. A new key added under it must not reuse an existing name unless it is
    /// meant to read the same stored value.
    /// </summary>
    public const string PrompterCategory = "Prompter";
    /// <summary>
    /// Within this class only PrompterUsageTotals uses this category, which keeps usage counters
    /// apart from the prompter's UI and device state.
    /// </summary>
    public const string UsageSummaryCategory = "UsageSummary";

    #endregion
    #region Fields

    /// <summary>
    /// Kept as a private field so that ScriptAppearance and every result of ScriptAppearanceFor
    /// derive from one category and key. Its default is the physical prompter appearance with no
    /// model, which is also what a scope gets if no device-specific default is supplied.
    /// </summary>
    private static readonly ScopedSetting<ScriptAppearanceRecord> _scriptAppearance = new(
        PrompterCategory,
        "ScriptAppearance",
        ScriptAppearanceRecord.DefaultFor(PrompterType.PhysicalPrompter, null),
        PrompterSettingsJsonContext.Default.ScriptAppearanceRecord);

    /// <summary>The per-device script appearance with the physical prompter default.</summary>
    public static ScopedSetting<ScriptAppearanceRecord> ScriptAppearance => _scriptAppearance;

    // Per-(deviceType, model) script appearance; the default depends on the device identity.
    public static Setting<ScriptAppearanceRecord> ScriptAppearanceFor(string deviceScopeKey, PrompterType prompterType, PROMPTER_DEVICE_TYPE? prompterModel)
        => _scriptAppearance.WithScope(deviceScopeKey) with
        {
            DefaultValue = ScriptAppearanceRecord.DefaultFor(prompterType, prompterModel)
        };

    #endregion

    // ---------------------------------------------------------------------
    // Script library
    // ---------------------------------------------------------------------

    /// <summary>Directory into which script files are persisted by the script library.</summary>
    public static Setting<string> LibraryDirectory { get; } =
        new(PrompterCategory,
            "LibraryDirectory",
            System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                "Obvoto Studio",
                "Scripts"),
            PrompterSettingsJsonContext.Default.String);

    /// <summary>Catalogue of script metadata. Files themselves live in <see cref="LibraryDirectory"/>.</summary>
    public static Setting<IList<ScriptEntry>> ScriptCatalogue { get; } =
        new(PrompterCategory,
            "ScriptCatalogue",
            new List<ScriptEntry>(),
            PrompterSettingsJsonContext.Default.IListScriptEntry);

    /// <summary>
    /// Unscoped, so a single value is shared by all devices; the default is an empty string.
    /// </summary>
    public static Setting<string> GettingStartedScriptGuid { get; } =
        new(PrompterCategory,
            "GettingStartedScriptGuid",
            string.Empty,
            PrompterSettingsJsonContext.Default.String);

    /// <summary>
    /// Unscoped list of script GUIDs. The value is not tied to a device, so every prompter sees the
    /// same set.
    /// </summary>
    public static Setting<IList<string>> OpenScriptGuids { get; } =
        new(PrompterCategory,
            "OpenScriptGuids",
            new List<string>(),
            PrompterSettingsJsonContext.Default.IListString);

    // ---------------------------------------------------------------------
    // Prompters
    // ---------------------------------------------------------------------

    public static Setting<IList<PrompterRecord>> Prompters { get; } =
        new(PrompterCategory,
            "Prompters",
            new List<PrompterRecord>(),
            PrompterSettingsJsonContext.Default.IListPrompterRecord);

    // ---------------------------------------------------------------------
    // Chat preview (mock)
    // ---------------------------------------------------------------------

    public static Setting<IList<MockChatAccountRecord>> MockChatAccounts { get; } =
        new(PrompterCategory,
            "MockChatAccounts",
            new List<MockChatAccountRecord>(),
            PrompterSettingsJsonContext.Default.IListMockChatAccountRecord);

    /// <summary>Watched chat channels and their overlay selection.</summary>
    public static Setting<IList<WatchedChatChannelRecord>> WatchedChatChannels { get; } =
        new(PrompterCategory,
            "WatchedChatChannels",
            new List<WatchedChatChannelRecord>(),
            PrompterSettingsJsonContext.Default.IListWatchedChatChannelRecord);

    // ---------------------------------------------------------------------
    // Sessions
    // ---------------------------------------------------------------------

    /// <summary>Scope: device serial (null for global). GUID of the last used script in this scope.</summary>
    public static ScopedSetting<string> LastUsedScriptGuid { get; } =
        new(PrompterCategory,
            "LastUsedScriptGuid",
            string.Empty,
            PrompterSettingsJsonContext.Default.String);

    // ---------------------------------------------------------------------
    // Shared UI state
    // ---------------------------------------------------------------------

    /// <summary>Scope: device serial (null for global).</summary>
    public static ScopedSetting<ChatAppearanceRecord> ChatAppearance { get; } =
        new(PrompterCategory,
            "ChatAppearance",
            ChatAppearanceRecord.Default,
            PrompterSettingsJsonContext.Default.ChatAppearanceRecord);

    /// <summary>Scope: device serial (null for global).</summary>
    public static ScopedSetting<ChatControlsRecord> ChatControls { get; } =
        new(PrompterCategory,
            "ChatControls",
            null,
            PrompterSettingsJsonContext.Default.ChatControlsRecord);

    /// <summary>Legacy location of <see cref="ChatControlsRecord"/>, stored under the
    /// <c>ChatAppearance</c> key. Used as the migration source for <see cref="ChatControls"/>.</summary>
    public static ScopedSetting<ChatControlsRecord> LegacyChatControls { get; } =
        new(PrompterCategory,
            "ChatAppearance",
            null,
            PrompterSettingsJsonContext.Default.ChatControlsRecord);

    /// <summary>
    /// Remembers whether the prompter last showed script or other content, per scope; with no
    /// stored value it falls back to Script.
    /// </summary>
    public static ScopedSetting<PrompterContentMode> LastContentMode { get; } =
        new(PrompterCategory,
            "LastContentMode",
            PrompterContentMode.Script,
            PrompterSettingsJsonContext.Default.PrompterContentMode);

    // ---------------------------------------------------------------------
    // Usage tracking (KPIs)
    // ---------------------------------------------------------------------

    public static Setting<UsageTotalsData<PrompterSessionTotals>> PrompterUsageTotals { get; } =
        new(UsageSummaryCategory,
            "PrompterUsageTotals",
            new UsageTotalsData<PrompterSessionTotals>(),
            PrompterSettingsJsonContext.Default.UsageTotalsDataPrompterSessionTotals);

    // ---------------------------------------------------------------------
    // Camera crosshair
    // ---------------------------------------------------------------------

    public static ScopedSetting<CameraCrosshairSettings> CameraCrosshair { get; } =
        new(PrompterCategory,
            "CameraCrosshair",
            CameraCrosshairSettings.Default,
            PrompterSettingsJsonContext.Default.CameraCrosshairSettings);

    // ---------------------------------------------------------------------
    // Device-scoped settings (scope = deviceSerialNumber)
    // ---------------------------------------------------------------------

    public static ScopedSetting<bool> IsPrompterWindowEnabled { get; } =
        new(PrompterCategory,
            "IsPrompterWindowEnabled",
            true,
            PrompterSettingsJsonContext.Default.Boolean);

    /// <summary>
    /// Chooses between fullscreen and floating presentation per device; fullscreen is the default.
    /// The display id, size and position settings below are separate keys, so switching modes does
    /// not discard the other mode's stored placement.
    /// </summary>
    public static ScopedSetting<PrompterWindowMode> WindowMode { get; } =
        new(PrompterCategory,
            "WindowMode",
            PrompterWindowMode.Fullscreen,
            PrompterSettingsJsonContext.Default.PrompterWindowMode);

    /// <summary>
    /// Display chosen for the floating window, stored as a string id with an empty default.
    /// </summary>
    public static ScopedSetting<string> FloatingDisplayId { get; } =
        new(PrompterCategory,
            "FloatingDisplayId",
            string.Empty,
            PrompterSettingsJsonContext.Default.String);

    /// <summary>
    /// Uses the Windows.Foundation Size type, so its JSON shape is whatever the Size type info in
    /// the context produces, and its default comes from GlobalDefinitions.
    /// </summary>
    public static ScopedSetting<Size> FloatingWindowSize { get; } =
        new(PrompterCategory,
            "FloatingWindowSize",
            GlobalDefinitions.WindowStateDefinitions.DefaultFloatingWindowSize,
            PrompterSettingsJsonContext.Default.Size);

    /// <summary>
    /// Top-left placement of the floating window as a Windows.Foundation Point, defaulting through
    /// GlobalDefinitions like the size above.
    /// </summary>
    public static ScopedSetting<Point> FloatingWindowPosition { get; } =
        new(PrompterCategory,
            "FloatingWindowPosition",
            GlobalDefinitions.WindowStateDefinitions.DefaultFloatingWindowPoint,
            PrompterSettingsJsonContext.Default.Point);

    /// <summary>
    /// Display used when the window is not floating, kept apart from FloatingDisplayId so each mode
    /// remembers its own display.
    /// </summary>
    public static ScopedSetting<string> FixedDisplayId { get; } =
        new(PrompterCategory,
            "FixedDisplayId",
            string.Empty,
            PrompterSettingsJsonContext.Default.String);

    /// <summary>
    /// Separate from WindowMode: a floating window can be flagged fullscreen while WindowMode still
    /// says floating.
    /// </summary>
    public static ScopedSetting<bool> IsFloatingWindowFullscreen { get; } =
        new(PrompterCategory,
            "IsFloatingWindowFullscreen",
            false,
            PrompterSettingsJsonContext.Default.Boolean);

    /// <summary>
    /// Per-device mirroring flag, off by default, for content that must read correctly through
    /// reflective hardware.
    /// </summary>
    public static ScopedSetting<bool> IsContentMirrored { get; } =
        new(PrompterCategory,
            "IsContentMirrored",
            false,
            PrompterSettingsJsonContext.Default.Boolean);

    /// <summary>
    /// Per-device name override; the default is an empty string.
    /// </summary>
    public static ScopedSetting<string> CustomDeviceName { get; } =
        new(PrompterCategory,
            "CustomDeviceName",
            string.Empty,
            PrompterSettingsJsonContext.Default.String);

    // -------- Notch sub-settings (Teleprompter virtual display) --------
    // Stored as percent of the host display.

    public static ScopedSetting<double> NotchHorizontalPositionPercent { get; } =
        new(PrompterCategory,
            "NotchHorizontalPositionPercent",
            GlobalDefinitions.WindowStateDefinitions.DefaultNotchHorizontalPositionPercent,
            PrompterSettingsJsonContext.Default.Double);

    /// <summary>
    /// Vertical offset of the notch, in the same percent-of-host-display units as the horizontal
    /// position.
    /// </summary>
    public static ScopedSetting<double> NotchTopOffsetPercent { get; } =
        new(PrompterCategory,
            "NotchTopOffsetPercent",
            GlobalDefinitions.WindowStateDefinitions.DefaultNotchTopOffsetPercent,
            PrompterSettingsJsonContext.Default.Double);

    /// <summary>
    /// Notch width in percent of the host display; it and the height are stored independently, so
    /// the aspect ratio is not fixed.
    /// </summary>
    public static ScopedSetting<double> NotchWidthPercent { get; } =
        new(PrompterCategory,
            "NotchWidthPercent",
            GlobalDefinitions.WindowStateDefinitions.DefaultNotchWidthPercent,
            PrompterSettingsJsonContext.Default.Double);

    /// <summary>
    /// Notch height, the last of the four notch values whose defaults all come from
    /// GlobalDefinitions.WindowStateDefinitions.
    /// </summary>
    public static ScopedSetting<double> NotchHeightPercent { get; } =
        new(PrompterCategory,
            "NotchHeightPercent",
            GlobalDefinitions.WindowStateDefinitions.DefaultNotchHeightPercent,
            PrompterSettingsJsonContext.Default.Double);

    #region Nested types

    /// <summary>
    /// Groups scrolling options by name only: every setting here still uses PrompterCategory, so
    /// its keys share one namespace with the outer class and must not collide with keys such as
    /// "ChatAppearance" or "WindowMode".
    /// </summary>
    internal static class Scrolling
    {
        /// <summary>
        /// The default names the enum by its full namespace because inside this class the bare name
        /// ScrollingMode refers to this property.
        /// </summary>
        public static ScopedSetting<ScrollingMode> ScrollingMode { get; } =
            new(PrompterCategory,
                "ScrollingMode",
                Obvoto.Prompter.ViewModels.Content.Script.ScrollingMode.Constant,
                PrompterSettingsJsonContext.Default.ScrollingMode);

        /// <summary>
        /// Scroll speed. NaN until seeded from a loaded script.
        /// </summary>
        public static ScopedSetting<double> ScrollSpeed { get; } =
            new(PrompterCategory,
                "ScrollSpeed",
                double.NaN,
                PrompterSettingsJsonContext.Default.Double);

        /// <summary>
        /// Legacy speed slider setting in percent. Null means no value has been recorded.
        /// </summary>
        public static ScopedSetting<int?> ScrollSpeedPercent { get; } =
            new(PrompterCategory,
                "ScrollSpeedPercent",
                null,
                PrompterSettingsJsonContext.Default.NullableInt32);

        /// <summary>
        /// Per-device microphone id, an empty string by default.
        /// </summary>
        public static ScopedSetting<string> MicrophoneId { get; } =
            new(PrompterCategory,
                "MicrophoneId",
                string.Empty,
                PrompterSettingsJsonContext.Default.String);

        /// <summary>
        /// Per-device sensitivity starting at 0.0; unlike ScrollSpeed it has a numeric default
        /// rather than NaN.
        /// </summary>
        public static ScopedSetting<double> Sensitivity { get; } =
            new(PrompterCategory,
                "Sensitivity",
                0.0,
                PrompterSettingsJsonContext.Default.Double);

        /// <summary>
        /// Per-device model id stored as a string; the default is empty.
        /// </summary>
        public static ScopedSetting<string> ModelId { get; } =
            new(PrompterCategory,
                "ModelId",
                string.Empty,
                PrompterSettingsJsonContext.Default.String);

        /// <summary>
        /// Reading-line position. NaN until seeded from a loaded script.
        /// </summary>
        public static ScopedSetting<double> ReadingLinePosition { get; } =
            new(PrompterCategory,
                "ReadingLinePosition",
                double.NaN,
                PrompterSettingsJsonContext.Default.Double);

        /// <summary>
        /// Showing the countdown and its length are separate keys, so turning the countdown off
        /// keeps the chosen duration for when it is turned back on.
        /// </summary>
        public static ScopedSetting<bool> ShowCountdown { get; } =
            new(PrompterCategory,
                "ShowCountdown",
                true,
                PrompterSettingsJsonContext.Default.Boolean);

        /// <summary>
        /// Default length comes from GlobalDefinitions.ScrollingDefinitions; whether a stored value
        /// has already been moved to a newer default is recorded separately in
        /// IsCountdownDefaultMigrated.
        /// </summary>
        public static ScopedSetting<int> CountdownDuration { get; } =
            new(PrompterCategory,
                "CountdownDuration",
                GlobalDefinitions.ScrollingDefinitions.DefaultCountdownSeconds,
                PrompterSettingsJsonContext.Default.Int32);

        /// <summary>
        /// One-shot flag recording that the countdown default migration has run.
        /// </summary>
        public static ScopedSetting<bool> IsCountdownDefaultMigrated { get; } =
            new(PrompterCategory,
                "IsCountdownDefaultMigrated",
                false,
                PrompterSettingsJsonContext.Default.Boolean);

        /// <summary>
        /// Looping is on by default for every scope.
        /// </summary>
        public static ScopedSetting<bool> LoopScript { get; } =
            new(PrompterCategory,
                "LoopScript",
                true,
                PrompterSettingsJsonContext.Default.Boolean);

        /// <summary>
        /// Off by default, while Dimming below defaults on, so a fresh device shows dimming without
        /// center highlighting.
        /// </summary>
        public static ScopedSetting<bool> HighlightCenter { get; } =
            new(PrompterCategory,
                "HighlightCenter",
                false,
                PrompterSettingsJsonContext.Default.Boolean);

        /// <summary>
        /// Defaults to true for each scope with no stored value.
        /// </summary>
        public static ScopedSetting<bool> Dimming { get; } =
            new(PrompterCategory,
                "Dimming",
                true,
                PrompterSettingsJsonContext.Default.Boolean);

        /// <summary>
        /// How mouse-wheel input moves the script; Line is the default.
        /// </summary>
        public static ScopedSetting<PrompterWheelScrollMode> WheelScrollMode { get; } =
            new(PrompterCategory,
                "WheelScrollMode",
                PrompterWheelScrollMode.Line,
                PrompterSettingsJsonContext.Default.PrompterWheelScrollMode);

    }

    /// <summary>
    /// Holds the overlay configuration as one record value under a single key, so all overlay
    /// options are read and written together per scope.
    /// </summary>
    internal static class Overlays
    {
        /// <summary>
        /// A stored record replaces the whole default, so fields missing from older JSON depend on
        /// how OverlaySettings deserializes, not on OverlaySettings.Default.
        /// </summary>
        public static ScopedSetting<OverlaySettings> Overlay { get; } =
            new(PrompterCategory,
                "Overlay",
                OverlaySettings.Default,
                PrompterSettingsJsonContext.Default.OverlaySettings);

    }

    /// <summary>
    /// Voice-sync tuning uses its own category and plain Setting values, so each value applies to
    /// the whole app rather than per device.
    /// </summary>
    internal static class VoiceSync
    {
        #region Fields

        /// <summary>
        /// Base category for voice-sync values; Thresholds appends ".ja" to it for Japanese.
        /// </summary>
        private const string _voiceSyncCategory = "VoiceSync";

        #endregion

        /// <summary>
        /// Audio buffer timings are integers whose names give milliseconds; this one defaults to
        /// 1,000.
        /// </summary>
        public static Setting<int> AudioBufferInitialDelayMs { get; } =
            new(_voiceSyncCategory,
                "AudioBufferInitialDelayMs",
                1_000,
                PrompterSettingsJsonContext.Default.Int32);

        /// <summary>
        /// Defaults to 3,000 ms; at the default 16,000 Hz sample rate that span is 48,000 samples.
        /// </summary>
        public static Setting<int> AudioBufferWindowMs { get; } =
            new(_voiceSyncCategory,
                "AudioBufferWindowMs",
                3_000,
                PrompterSettingsJsonContext.Default.Int32);

        /// <summary>
        /// Defaults to 1,000 ms, a third of the default window length.
        /// </summary>
        public static Setting<int> AudioBufferStepMs { get; } =
            new(_voiceSyncCategory,
                "AudioBufferStepMs",
                1_000,
                PrompterSettingsJsonContext.Default.Int32);

        /// <summary>
        /// A fraction rather than a percent: 0.1 means ten percent.
        /// </summary>
        public static Setting<double> AudioBufferOverlapRatio { get; } =
            new(_voiceSyncCategory,
                "AudioBufferOverlapRatio",
                0.1,
                PrompterSettingsJsonContext.Default.Double);

        /// <summary>
        /// Stored as an unsigned integer (note the u suffix), so the JSON type info used is UInt32
        /// rather than Int32.
        /// </summary>
        public static Setting<uint> AudioBufferSampleRate { get; } =
            new(_voiceSyncCategory,
                "AudioBufferSampleRate",
                16_000u,
                PrompterSettingsJsonContext.Default.UInt32);

        /// <summary>
        /// Bundles the five matching thresholds for one language group so callers switch all of
        /// them together. Each group reads and writes under its own category, so changing a
        /// Japanese threshold leaves the default group's stored values untouched.
        /// </summary>
        internal sealed record Thresholds(
            Setting<double> TokenMatch,
            Setting<double> TokenMatchShort,
            Setting<double> LineMatch,
            Setting<double> TokenPositionDecay,
            Setting<double> TokenDistanceDecay)
        {
            /// <summary>
            /// Create builds all five settings with the same category, so reading it from
            /// TokenMatch gives the group's category.
            /// </summary>
            public string Category => TokenMatch.Category;

            /// <summary>
            /// Default group: category "VoiceSync" with the token distance decay taken from
            /// BririVel; static initialization creates it once and For hands out that one instance.
            /// </summary>
            public static Thresholds Default { get; } = Create(_voiceSyncCategory, Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_TOKEN_DISTANCE_DECAY);

            // Japanese uses its own category and a token distance decay of 3%.
            public static Thresholds Japanese { get; } = Create(_voiceSyncCategory + ".ja", 0.03);

            /// <summary>
            /// Any language for which VoiceSyncLanguage.IsJapanese returns false, including an
            /// unrecognized one, gets Default. For example, a Japanese language value yields the
            /// group stored under "VoiceSync.ja" with a distance decay default of 0.03.
            /// </summary>
            public static Thresholds For(string language)
                => Obvoto.Prompter.VoiceSync.Matching.VoiceSyncLanguage.IsJapanese(language)
                    ? Japanese
                    : Default;

            /// <summary>
            /// Only the category and the distance decay differ between groups. Token match,
            /// short-token match and line match defaults come from BririVel, and position decay
            /// defaults to 0.1 in every group.
            /// </summary>
            private static Thresholds Create(string category, double tokenDistanceDecay) => new(
                new Setting<double>(category,
                    "TokenMatchThreshold",
                    Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD,
                    PrompterSettingsJsonContext.Default.Double),
                new Setting<double>(category,
                    "TokenMatchShortThreshold",
                    Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD,
                    PrompterSettingsJsonContext.Default.Double),
                new Setting<double>(category,
                    "LineMatchThreshold",
                    Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD,
                    PrompterSettingsJsonContext.Default.Double),
                new Setting<double>(category,
                    "TokenPositionDecay",
                    0.1,
                    PrompterSettingsJsonContext.Default.Double),
                new Setting<double>(category,
                    "TokenDistanceDecay",
                    tokenDistanceDecay,
                    PrompterSettingsJsonContext.Default.Double));
        }

    }

    /// <summary>
    /// Editor preferences live in their own category and are unscoped, so one editor state is
    /// shared across devices.
    /// </summary>
    internal static class Editor
    {
        #region Fields

        /// <summary>
        /// Category name for editor settings, so their keys are kept apart from the "Prompter"
        /// keys.
        /// </summary>
        private const string _editorCategory = "Editor";

        #endregion

        /// <summary>
        /// 1.0 means the editor shows text at its unscaled size.
        /// </summary>
        public static Setting<double> ZoomFactor { get; } =
            new(_editorCategory,
                "ZoomFactor",
                1.0,
                PrompterSettingsJsonContext.Default.Double);

        /// <summary>
        /// Autosave is off until turned on; the value is shared app-wide.
        /// </summary>
        public static Setting<bool> IsAutosaveEnabled { get; } =
            new(_editorCategory,
                "IsAutosaveEnabled",
                false,
                PrompterSettingsJsonContext.Default.Boolean);
    }
    #endregion
}
