namespace Obvoto.Prompter.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Obvoto.BaseClasses.Core.Settings;
    using Obvoto.BririVel;
    using Obvoto.Prompter.Datatypes;
    using Obvoto.Prompter.Datatypes.Devices;
    using Obvoto.Prompter.Datatypes.Records;
    using Obvoto.Prompter.DesignValues;
    using Obvoto.Prompter.Models.Prompter.Display;
    using Obvoto.Prompter.ViewModels.Content.Script;
    using Obvoto.Studio.Common.Services.Tracking;
    using Obvoto.Prompter.Services.Tracking;
    using static Obvoto.Prompter.GlobalDefinitions;

    internal static class Settings
    {
        /// <summary>
        /// Gets the name of the settings category for the prompter application.
        /// </summary>
        public const string PrompterCategory = "Prompter";

        /// <summary>
        /// Gets the name of the settings category for usage summary (lifetime totals).
        /// </summary>
        public const string UsageSummaryCategory = "UsageSummary";

        #region Global Settings

        /// <summary>
        /// Gets or sets the directory where scripts are stored.
        /// </summary>
        public static Setting<string> LibraryDirectory { get; } = new(
            PrompterCategory,
            nameof(LibraryDirectory),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Obvoto Studio", "Scripts")
        );

        /// <summary>
        /// Gets or sets the catalogue of all available scripts.
        /// </summary>
        public static Setting<IList<ScriptEntry>> ScriptCatalogue { get; } = new(
            PrompterCategory,
            nameof(ScriptCatalogue),
            new List<ScriptEntry>()
        );

        /// <summary>
        /// Gets or sets the GUID of the getting started script.
        /// </summary>
        public static Setting<string> GettingStartedScriptGuid { get; } = new(
            PrompterCategory,
            nameof(GettingStartedScriptGuid),
            string.Empty
        );

        /// <summary>
        /// Gets or sets the collection of open script GUIDs across all prompters.
        /// </summary>
        public static Setting<IList<string>> OpenScriptGuids { get; } = new(
            PrompterCategory,
            nameof(OpenScriptGuids),
            new List<string>()
        );

        /// <summary>
        /// Gets or sets the collection of prompter records across all devices.
        /// </summary>
        public static Setting<IList<PrompterRecord>> Prompters { get; } = new(
            PrompterCategory,
            nameof(Prompters),
            new List<PrompterRecord>()
        );

        /// <summary>
        /// Gets or sets the collection of mock chat accounts.
        /// </summary>
        public static Setting<IList<MockChatAccountRecord>> MockChatAccounts { get; } = new(
            PrompterCategory,
            nameof(MockChatAccounts),
            new List<MockChatAccountRecord>()
        );

        #endregion Global Settings

        #region Device-Scoped Settings

        /// <summary>
        /// Gets or sets the GUID of the last used script for each device.
        /// </summary>
        public static ScopedSetting<string> LastUsedScriptGuid { get; } = new(
            PrompterCategory,
            nameof(LastUsedScriptGuid),
            string.Empty
        );

        /// <summary>
        /// Gets or sets the script appearance record with font, layout, text styling, and scroll settings for each device.
        /// </summary>
        public static ScopedSetting<ScriptAppearanceRecord> ScriptAppearance { get; } = new(
            PrompterCategory,
            nameof(ScriptAppearance),
            ScriptAppearanceRecord.Default
        );

        /// <summary>
        /// Gets or sets the chat appearance record with font and layout settings for each device.
        /// </summary>
        public static ScopedSetting<ChatAppearanceRecord> ChatAppearance { get; } = new(
            PrompterCategory,
            nameof(ChatAppearance),
            ChatAppearanceRecord.Default
        );

        /// <summary>
        /// Gets or sets the last used content mode (Script or Chat) for each device.
        /// </summary>
        public static ScopedSetting<PrompterContentMode> LastContentMode { get; } = new(
            PrompterCategory,
            nameof(LastContentMode),
            PrompterContentMode.Script
        );

        /// <summary>
        /// Gets or sets the persistent usage totals for Prompter sessions (lifetime summary).
        /// </summary>
        public static Setting<UsageTotalsData<PrompterSessionTotals>> PrompterUsageTotals { get; } = new(
            UsageSummaryCategory,
            nameof(PrompterUsageTotals),
            new UsageTotalsData<PrompterSessionTotals>()
        );

        /// <summary>
        /// Gets or sets the camera crosshair settings per device.
        /// </summary>
        public static ScopedSetting<CameraCrosshairSettings> CameraCrosshair { get; } = new(
            PrompterCategory,
            nameof(CameraCrosshair),
            CameraCrosshairSettings.Default
        );

        /// <summary>
        /// Gets or sets whether the prompter window is enabled for each device.
        /// </summary>
        public static ScopedSetting<bool> IsPrompterWindowEnabled { get; } = new(
            PrompterCategory,
            nameof(IsPrompterWindowEnabled),
            true
        );

        /// <summary>
        /// Gets or sets the window mode (Fullscreen or Floating) for each device.
        /// </summary>
        public static ScopedSetting<PrompterWindowMode> WindowMode { get; } = new(
            PrompterCategory,
            nameof(WindowMode),
            PrompterWindowMode.Fullscreen
        );

        /// <summary>
        /// Gets or sets the display ID used by the floating window for each device.
        /// </summary>
        public static ScopedSetting<string> FloatingDisplayId { get; } = new(
            PrompterCategory,
            nameof(FloatingDisplayId),
            string.Empty
        );

        /// <summary>
        /// Gets or sets the size of the floating prompter window for each device.
        /// </summary>
        public static ScopedSetting<Windows.Foundation.Size> FloatingWindowSize { get; } = new(
            PrompterCategory,
            nameof(FloatingWindowSize),
            WindowStateDefinitions.DefaultFloatingWindowSize
        );

        /// <summary>
        /// Gets or sets the position of the floating prompter window for each device.
        /// </summary>
        public static ScopedSetting<Windows.Foundation.Point> FloatingWindowPosition { get; } = new(
            PrompterCategory,
            nameof(FloatingWindowPosition),
            WindowStateDefinitions.DefaultFloatingWindowPoint
        );

        /// <summary>
        /// Gets or sets the display ID assigned to this device when in fixed mode.
        /// </summary>
        public static ScopedSetting<string> FixedDisplayId { get; } = new(
            PrompterCategory,
            nameof(FixedDisplayId),
            string.Empty
        );

        /// <summary>
        /// Gets or sets whether the floating window is in fullscreen mode.
        /// </summary>
        public static ScopedSetting<bool> IsFloatingWindowFullscreen { get; } = new(
            PrompterCategory,
            nameof(IsFloatingWindowFullscreen),
            false
        );

        /// <summary>
        /// Gets or sets the user-assigned name for the device.
        /// Empty string indicates the device is not onboarded.
        /// </summary>
        public static ScopedSetting<string> CustomDeviceName { get; } = new(
            PrompterCategory,
            nameof(CustomDeviceName),
            string.Empty
        );

        /// <summary>
        /// Gets or sets the horizontal position percentage for the overlay on notch display (0-100%).
        /// </summary>
        public static ScopedSetting<double> NotchHorizontalPositionPercent { get; } = new(
            PrompterCategory,
            nameof(NotchHorizontalPositionPercent),
            50.0
        );

        /// <summary>
        /// Gets or sets the top offset percentage for the overlay on notch display (0-100%).
        /// </summary>
        public static ScopedSetting<double> NotchTopOffsetPercent { get; } = new(
            PrompterCategory,
            nameof(NotchTopOffsetPercent),
            0.0
        );

        /// <summary>
        /// Gets or sets the width percentage for the overlay on notch display (10-50%).
        /// </summary>
        public static ScopedSetting<double> NotchWidthPercent { get; } = new(
            PrompterCategory,
            nameof(NotchWidthPercent),
            30.0
        );

        /// <summary>
        /// Gets or sets the height percentage for the overlay on notch display (5-25%).
        /// </summary>
        public static ScopedSetting<double> NotchHeightPercent { get; } = new(
            PrompterCategory,
            nameof(NotchHeightPercent),
            10.0
        );

        #endregion Device-Scoped Settings

        #region Sub-Categories

        /// <summary>
        /// Scrolling-related settings.
        /// </summary>
        internal static class Scrolling
        {
            /// <summary>
            /// Gets or sets the scrolling mode (Constant or VoiceSync).
            /// </summary>
            public static ScopedSetting<ScrollingMode> ScrollingMode { get; } = new(
                PrompterCategory,
                nameof(ScrollingMode),
                ViewModels.Content.Script.ScrollingMode.Constant
            );

            /// <summary>
            /// Gets or sets the scroll speed for each device.
            /// </summary>
            public static ScopedSetting<double> ScrollSpeed { get; } = new(
                PrompterCategory,
                nameof(ScrollSpeed),
                double.NaN
            );

            /// <summary>
            /// Gets or sets the microphone device ID used for voice sync scrolling for each device.
            /// </summary>
            public static ScopedSetting<string> MicrophoneId { get; } = new(
                PrompterCategory,
                nameof(MicrophoneId),
                string.Empty
            );

            /// <summary>
            /// Gets or sets the microphone sensitivity controlling adaptation speed (0-100).
            /// </summary>
            public static ScopedSetting<double> Sensitivity { get; } = new(
                PrompterCategory,
                nameof(Sensitivity),
                0
            );

            /// <summary>
            /// Gets or sets the voice sync model ID (speed vs accuracy trade-off).
            /// </summary>
            public static ScopedSetting<string> ModelId { get; } = new(
                PrompterCategory,
                nameof(ModelId),
                string.Empty
            );

            /// <summary>
            /// Gets or sets the vertical position of the reading line (0=top, 1=bottom) for voice sync.
            /// </summary>
            public static ScopedSetting<double> ReadingLinePosition { get; } = new(
                PrompterCategory,
                nameof(ReadingLinePosition),
                double.NaN
            );

            /// <summary>
            /// Gets or sets whether to show the countdown timer when starting playback for voice sync.
            /// </summary>
            public static ScopedSetting<bool> ShowCountdown { get; } = new(
                PrompterCategory,
                nameof(ShowCountdown),
                true
            );

            /// <summary>
            /// Gets or sets the countdown duration in seconds (1-10) for voice sync.
            /// </summary>
            public static ScopedSetting<int> CountdownDuration { get; } = new(
                PrompterCategory,
                nameof(CountdownDuration),
                5
            );

            /// <summary>
            /// Gets or sets whether to loop the script when reaching the end for voice sync.
            /// </summary>
            public static ScopedSetting<bool> LoopScript { get; } = new(
                PrompterCategory,
                nameof(LoopScript),
                true
            );

            /// <summary>
            /// Gets or sets whether to highlight the center line for voice sync.
            /// </summary>
            public static ScopedSetting<bool> HighlightCenter { get; } = new(
                PrompterCategory,
                nameof(HighlightCenter),
                false
            );

            /// <summary>
            /// Gets or sets whether to dim old text progressively when scrolling for voice sync.
            /// </summary>
            public static ScopedSetting<bool> Dimming { get; } = new(
                PrompterCategory,
                nameof(Dimming),
                true
            );
        }

        /// <summary>
        /// Overlay-related settings.
        /// </summary>
        internal static class Overlays
        {
            /// <summary>
            /// Gets or sets the overlay settings record for each device.
            /// </summary>
            public static ScopedSetting<OverlaySettings> Overlay { get; } = new(
                PrompterCategory,
                nameof(Overlay),
                OverlaySettings.Default
            );
        }

        /// <summary>
        /// Voice sync-related configurations for BririVel.
        /// </summary>
        internal static class VoiceSync
        {
            /// <summary>
            /// Voice sync tuning is stored under its own category and is not scoped per device, so
            /// one value applies to every device. The window, step and initial delay are all given
            /// in milliseconds. With the defaults, collection starts after one second, and each
            /// 3000 ms window begins 1000 ms after the previous one. The threshold defaults come
            /// from BririVel constants, so they follow whatever values that library exports.
            /// </summary>
            private const string _voiceSyncCategory = "VoiceSync";

            /// <summary>
            /// Gets or sets the initial delay before collecting audio in milliseconds.
            /// </summary>
            public static Setting<int> AudioBufferInitialDelayMs { get; } = new(
                _voiceSyncCategory,
                nameof(AudioBufferInitialDelayMs),
                1000
            );

            /// <summary>
            /// Gets or sets the audio buffer collection window in milliseconds.
            /// </summary>
            public static Setting<int> AudioBufferWindowMs { get; } = new(
                _voiceSyncCategory,
                nameof(AudioBufferWindowMs),
                3000
            );

            /// <summary>
            /// Gets or sets the time between audio collection starts in milliseconds.
            /// </summary>
            public static Setting<int> AudioBufferStepMs { get; } = new(
                _voiceSyncCategory,
                nameof(AudioBufferStepMs),
                1000
            );

            /// <summary>
            /// Gets or sets the audio window overlap ratio (0.0 to 1.0).
            /// </summary>
            public static Setting<double> AudioBufferOverlapRatio { get; } = new(
                _voiceSyncCategory,
                nameof(AudioBufferOverlapRatio),
                0.1
            );

            /// <summary>
            /// Gets or sets the sample rate for audio capture in Hz.
            /// </summary>
            public static Setting<uint> AudioBufferSampleRate { get; } = new(
                _voiceSyncCategory,
                nameof(AudioBufferSampleRate),
                16000u
            );

            /// <summary>
            /// Gets or sets the threshold for token matching.
            /// </summary>
            public static Setting<double> TokenMatchThreshold { get; } = new(
                _voiceSyncCategory,
                nameof(TokenMatchThreshold),
                BririVel.TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD
            );

            /// <summary>
            /// Gets or sets the threshold for short token matching.
            /// </summary>
            public static Setting<double> TokenMatchShortThreshold { get; } = new(
                _voiceSyncCategory,
                nameof(TokenMatchShortThreshold),
                BririVel.TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD
            );

            /// <summary>
            /// Gets or sets the threshold for line matching.
            /// </summary>
            public static Setting<double> LineMatchThreshold { get; } = new(
                _voiceSyncCategory,
                nameof(LineMatchThreshold),
                BririVel.TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD
            );

            /// <summary>
            /// Gets or sets the position decay factor.
            /// </summary>
            public static Setting<double> TokenPositionDecay { get; } = new(
                _voiceSyncCategory,
                nameof(TokenPositionDecay),
                0.1 // Default position decay (0.0 = uniform probability, higher values = stronger preference for current position)
            );
        }

        /// <summary>
        /// Editor-related settings.
        /// </summary>
        internal static class Editor
        {
            /// <summary>
            /// Editor options live in a separate category and are shared across devices rather than
            /// kept per device. Autosave starts disabled until the user turns it on, and the zoom
            /// factor starts at 1.0, which is 100%.
            /// </summary>
            private const string _editorCategory = "Editor";

            /// <summary>
            /// Gets or sets the default zoom factor for the docking workspace (1.0 = 100%).
            /// </summary>
            public static Setting<double> ZoomFactor { get; } = new(
                _editorCategory,
                nameof(ZoomFactor),
                1.0
            );

            /// <summary>
            /// Gets or sets whether autosave is enabled for the content editor.
            /// </summary>
            public static Setting<bool> IsAutosaveEnabled { get; } = new(
                _editorCategory,
                nameof(IsAutosaveEnabled),
                false
            );
        }

        #endregion Sub-Categories
    }
}
