    using System;

    namespace Obvoto.EventTracking
    {
        /// <summary>
        /// InputOutput (3) equals Input | Output (1 | 2), but the enum has no [Flags] attribute, so
        /// compare for equality rather than testing bits.
        /// </summary>
        public enum AudioDeviceType
        {
            Invalid = -1,
            Unknown = 0,
            Input = 1,
            Output = 2,
	        InputOutput  = 3,
        }

        public enum AudioInput
        {
            Invalid = -1,
            /// <summary>HDMI audio input uses a digital signal and optionally HDCP copy protection.
            /// Also engages the HDMI color conversion expand/shrink selections.</summary>
            HDMI = 0,
            /// <summary>Analog audio input can only be selected on compatible capture devices</summary>
            Analog = 1,
        }

        public enum AudioSource
        {
            Invalid = -1,
	        /// <summary>No specific audio source</summary>
	        None = 0,
	        /// <summary>Prompter device audio</summary>
	        Device = 1,
	        /// <summary>Microphone</summary>
	        Microphone = 2,
	        /// <summary>Wave Link 3</summary>
	        WaveLink = 3,
        }

        /// <summary>
        /// Invalid (-1) is kept apart from Off (0), so an unset value is not mistaken for a
        /// deliberate "off".
        /// </summary>
        public enum CameraHudMode
        {
            Invalid = -1,
            /// <summary>Hardware compositing off</summary>
            Off = 0,
            /// <summary>Default camera HUD — high transparency framed rectangle over a dark camera scene with corner markers, center crosshair, progress bar, horizon indicator, and a timer on the left side</summary>
            Default = 1,
        }

        public enum ChatProvider
        {
            Invalid = -1,
	        /// <summary>Twitch https://twitch.tv</summary>
	        Twitch = 0,
	        /// <summary>Kick https://kick.com</summary>
	        Kick = 1,
	        /// <summary>YouTube https://youtube.com</summary>
	        YouTube = 2,
        }

        /// <summary>Global UI color theme for the Obvoto Studio app shell.</summary>
        public enum ColorTheme
        {
            /// <summary>Unknown or unspecified theme.</summary>
            Invalid = -1,
            /// <summary>Sentinel indicating no explicit theme was selected.</summary>
            NoTheme = 0,
            /// <summary>Light theme.</summary>
            Light = 1,
            /// <summary>Dark theme.</summary>
            Dark = 2,
            /// <summary>Follow the operating system theme setting.</summary>
            System = 3,
        }

        /// <summary>What kind of control action a Stream Deck or Shortcut invoked.</summary>
        public enum ControlActionKind
        {
            Invalid = -1,
            /// <summary>Discrete command: start/stop recording, scroll up/down, capture snapshot, etc.</summary>
            Action = 0,
            /// <summary>Adjust a value on a device: brightness up/down, scroll speed +/-, etc.</summary>
            Property = 1,
        }

        /// <summary>Which Obvoto device class a control action acted on.</summary>
        public enum ControlDeviceClass
        {
            Invalid = -1,
            /// <summary>Obvoto Prompter XL</summary>
            Prompter = 0,
            /// <summary>Capture appliance: Game Capture Neo, HD60 X/S/Pro, 4K60 S/Pro</summary>
            Capture = 1,
            /// <summary>Camera Hub-enabled Obvoto camera: Facecam Pro/MK.2, Advanced Optics Ultra,
            /// and future Camera Hub gen-2 peripherals</summary>
            Camera = 2,
        }

        /// <summary>Which surface (Stream Deck or keyboard shortcut) triggered the control action.</summary>
        public enum ControlSource
        {
            Invalid = -1,
            StreamDeck = 0,
            Shortcut = 1,
        }

        /// <summary>
        /// Values are explicit, so a new setting type must take the next free number (9) rather
        /// than reuse one.
        /// </summary>
        public enum DSPSettingType
        {
            Invalid = -1,
	        Compressor = 0,
	        Expander = 1,
	        EQBand = 2,
	        LowCutFilter = 3,
	        VoiceTune = 4,
	        ClipGuard = 5,
	        PantomPower = 6,
	        LowImpedance = 7,
	        HighPower = 8,
        }

        public enum DeviceConnection
        {
            Invalid = -1,
	  	    /// <summary>Denotes that the connection is an internal connection within the
	        /// device. Display ports, microphones, cams, etc</summary>
	        BuiltIn = 0,

	        /// <summary>A USB connection, the most common variety. Obvoto devices are most
	        /// often connected via USB</summary>
	        USB = 1,

	        /// <summary>Bluetooth is the short-range wireless interface that has
	        /// revolutionized the world of portable and wearable
	        /// electronics.</summary>
	        Bluetooth = 2,

	        /// <summary>Bluetooth low energy</summary>
	        BluetoothLE = 3,

	        /// <summary>High Definition Multimedia Interface (HDMI) is an audio/video
	        /// interface for transmitting uncompressed video data‎ and
	        /// compressed or uncompressed digital audio data</summary>
	        HDMI = 4,

	        /// <summary>DisplayPort (DP) is a digital display interface developed by
	        /// the Video Electronics Standards Association (VESA), the
	        /// standard is primarily used to connect a video source to a
	        /// display device</summary>
	        DisplayPort = 5,

	        /// <summary>Thunderbolt is a hardware interface that allows the connection
	        /// of external peripherals to a host computer.</summary>
	        Thunderbolt = 6,

	        /// <summary>Denotes that the device is an Apple AirPlay device.</summary>
	        AirPlay = 7,

	        /// <summary>Aggregated audio advice with multiple inputs (like AJA)</summary>
	        Aggregate = 8,

	        /// <summary>Apple Aggregated Audio Advice</summary>
	        AutoAggregate = 9,

	        /// <summary>Virtual devices provide the means to generate virtual audio inside the system</summary>
	        Virtual = 10,

	        /// <summary>
	        /// PCI through ContinuityCaptureWireless have no summaries but keep explicit numbers;
	        /// Unknown sits last at 16, so any new connection type needs a value after it.
	        /// </summary>
	        PCI = 11,

	        FireWire = 12,

	        AVB = 13,

	        ContinuityCaptureWired = 14,

	        ContinuityCaptureWireless = 15,

	        /// <summary>Device connection type is unknown</summary>
	        Unknown = 16,
        }

        /// <summary>Enum for Device type used by the device capabilities, should be set
        /// to DeviceCapabilityDescriptor::DEVICE_TYPE_UNKNOWN if there's no entry that specifically fits the device.
        /// New Device types need to be added to DeviceType enum in
        /// home\eng\Platform\CommonServices\DeviceCapabilityDescriptor\DeviceCapabilities.h</summary>
        public enum DeviceType
        {
            /// <summary>
            /// Values are explicit; a new device type takes the next free number (8) so existing
            /// numbers stay stable.
            /// </summary>
            Invalid = -1,
            Camera = 0,
            CaptureDevice = 1,
            Prompter = 2,
            Microphone = 3,
            AudioMixDevice = 4,
            AudioOutputDevice = 5,
            CamLink = 6,
            VirtualPrompter = 7,
        }

        /// <summary>How the HDMI EDID (Extended Display Identification Data) is presented to the host.
        /// The HDMI EDID describes the capabilities (resolution, refresh rates, color depth)
        /// of a display device to the source device.</summary>
        public enum EDIDInputMode
        {
            Invalid = -1,
            /// <summary>EDID presented to the host is a pre-defined set of resolutions and refresh rates defined by Obvoto.</summary>
            Internal = 0,
            /// <summary>When the device being streamed/captured from notifies it has been hotplugged,
            /// the device will emulate the EDID notified by the display device. This option
            /// is required if the host PC requires multiple display resolutions.</summary>
            Display = 1,
            /// <summary>Merges Internal EDID and Display EDID information, unions refresh rates and resolutions.</summary>
            Merged = 2,
        }

        public enum EET_SinkTarget
        {
            Invalid = -1,
            /// <summary>Output is written to device and app logs</summary>
            FileLog = 0,
            /// <summary>Output is logged to mParticle</summary>
            MParticle = 1,
            /// <summary>Output is written to DataMaster</summary>
            DataMaster = 2
        }

        /// <summary>
        /// Each value is explicit; add new data types with the next free number (29) and never
        /// renumber existing ones.
        /// </summary>
        public enum EventDataType
        {
            Invalid = -1,
	        PerformanceData = 0,
	        EnumInt = 1,
	        PrompterMode = 2,
	        PrompterScrollMode = 3,
	        ChatProvider = 4,
	        FormatString = 5,
	        PreviewRenderTarget = 6,
	        StartStopPaused = 7,
	        ScriptChannelInfo = 8,
	        VideoFormat = 9,
	        FormatInfo = 10,
	        RecordingInfo = 11,
	        AdditionalDeviceInfo = 12,
	        AdditionalRecordingInfo = 13,
	        AdditionalAudioDeviceInfo = 14,
	        DSPSettingsList = 15,
	        AudioInputsList = 16,
	        AudioOutputsList = 17,
	        WaveLinkSnapshotData = 18,
	        WaveCastSnapshotData = 19,
	        DurationSec = 20,
	        PrompterDisplayConnection = 21,
	        RecordingSummaryData = 22,
	        PrompterSessionSummaryData = 23,
	        ControlActionsSummaryData = 24,
	        SettingsSnapshotData = 25,
	        ScriptImportedData = 26,
	        ScriptSavedData = 27,
	        CameraHudMode = 28,
        }

        /// <summary>
        /// EventIdMax takes the value one past the last explicit id (46 + 1 = 47), so it can serve
        /// as a count; new ids must go before it.
        /// </summary>
        public enum EventId
        {
            Invalid = -1,
	        DeviceConnected = 0,
	        DeviceDisconnected = 1,
	        VideoDeviceInitialized = 2,
	        VideoDeviceStreamingStateChanged = 3,
	        VideoDeviceInputFormatChanged = 4,
	        VideoDeviceSignalStateChanged = 5,
	        VideoDeviceSettingsFlashedToDevice = 6,
	        AudioDeviceInitialized = 7,
	        PrompterDeviceOnOffStateChanged = 8,
	        SoundDeviceMuteStateChanged = 9,
	        OSPermissionsChanged = 10,
	        OSSleepStateChanged = 11,
	        StreamDeckInterfaceStartedStopped = 12,
	        StreamDeckCommunicationStartedOrLost = 13,
	        ApplicationShutDown = 14,
	        ApplicationUpdateStarted = 15,
	        DeviceSelected = 16,
	        VideoStartStopRecording = 17,
	        VideoPreviewStartStopPause = 18,
	        VideoPreviewDestinationChanged = 19,
	        VideoPreviewFormatChanged = 20,
	        VideoEffectStateChanged = 21,
	        VideoSnapShotTaken = 22,
	        PrompterModeChanged = 23,
	        PrompterScrollModeChanged = 24,
	        PrompterScrollStateChanged = 25,
	        PrompterScriptChannelSelected = 26,
	        PrompterScriptChannelAddedRemoved = 27,
	        PrompterChatLogin = 28,
	        VoiceSyncInstallationStateUpdate = 29,
	        VoiceSyncStatusChanged = 30,
	        VoiceSyncStatusMicrophoneSelected = 31,
	        PerformanceVideoDeviceReady = 32,
	        PerformancePrompterDeviceReady = 33,
	        PerformanceUIReady = 34,
	        PerformanceAppLogicInitialized = 35,
	        UsageViewSelected = 36,
	        WaveLinkSnapshot = 37,
	        WaveCastSnapshot = 38,
	        PrompterDeviceInitialized = 39,
	        RecordingSummary = 40,
	        PrompterSessionSummary = 41,
	        ControlActionsSummary = 42,
	        SettingsSnapshot = 43,

	        /// <summary>
	        /// New ids continue the sequence from the last one (43); keep them contiguous so that
	        /// EventIdMax stays equal to the count.
	        /// </summary>
	        ScriptImported = 44,
	        ScriptSaved = 45,
	        CameraHudToggled = 46,

            // Do not change this without changing this same enum in Common\Events\EET-FileLogSchema.cs
            // Note: make sure    this is last
            EventIdMax
        }

        /// <summary>Determines how the a file is named when it's saved, for example recordings
        /// and snapshots.</summary>
        public enum FileNumbering
        {
            Invalid = -1,
            DateAndTime = 0,
            IncreasedNumbers = 1,
        }

        /// <summary>Only applies when the HDMI source is specified and the selected output image format is:
        /// RGB 8-bit YCbCr 422 10/12-Bit or YCbCr 444 8-Bit.
        /// If the selected output image format is not one of those, this setting is ignored and the HDMI
        /// will be forced to use PassThrough mode instead.
        /// Shrink and Expand handle the conversion between the "Limited" and "Full" color ranges defined
        /// in the HDMI specification. Limited "TV Legal" color range uses values from 16 (black) to 235 (white)
        /// and "Full" (aka "PC Levels") color range uses 0 (black) to 255 (white). Notice that converting or
        /// interpreting the signals incorrectly can lead to incorrectly colored output, such as the wrong shades
        /// or colors, dimmer than expected images (limited range interpreted as full range) or overexposed images
        /// (full range interpreted as limited range).
        /// See Shrink/Expand documentation for more information.</summary>
        public enum HDMIColorRange
        {
            Invalid = -1,

            /// <summary>Does not adjust the color range, bypasses it through as is.</summary>
            Bypass = 0,

            /// <summary>Only applied when HDMI color format is set to Limited (16-235) and interprets limited range
            /// signal as full range (0-255). Converts values in such a manner that the source value 16 equals
            /// sink value 0 and sets source limited range value 235 to firmware targeted maximum value, which is 255
            /// by default (It could be increased to 1023 on devices supporting higher bit depth than 8-Bit).
            /// This mode can be used to increase the brightness and saturation of input video signal.</summary>
            Expand = 1,

            /// <summary>Only applied when HDMI color format is set to Full (0-255) and interprets full range signal
            /// as limited range (16-235). Converts values in such a manner that the source value 0 equals sink value
            /// 16 and sets source full range value 255 to firmware targeted maximum value, which is 235 by default.
            /// This mode can be used to decrease the brightness and saturation of input video signal.</summary>
            Shrink = 2,
        }

        /// <summary>Identifies which preview render target to query.</summary>
        public enum PreviewRenderTarget
        {
            /// <summary>
            /// Unlike the other enums, Invalid is 0 here and the members are implicit (Primary = 1,
            /// Secondary = 2), so default(PreviewRenderTarget) is Invalid.
            /// </summary>
            Invalid,

            Primary, // Main preview window render target.

            Secondary, // Secondary window render target that can be used for direct instance rendering.
            // For example, in Prompter, the secondary window is used for the scrolling text.
        }

        /// <summary>For prompters, people could be using the displayport generation of Obvoto Prompter Display UHD, or the USB C/Thunderbolt generation.</summary>
        public enum PrompterDisplayConnection
        {
            Invalid = -1,
            UsbCAltMode = 0,
            DisplayLink = 1,
        }

        public enum PrompterMode
        {
            Invalid = -1,
	        Text = 0,
	        Chat = 1,
	        Display = 2,
        }

        public enum PrompterScrollMode
        {
            Invalid = -1,
	        Constant = 0,
	        VoiceSync = 1,
        }

        /// <summary>Quality of the recording. Supported in all planar YUV media formats</summary>
        public enum RecordingQuality
        {
	        /// <summary>
	        /// Invalid is -1, so default(RecordingQuality) is Low (0) rather than Invalid.
	        /// </summary>
	        Invalid = -1,
	        Low = 0,
	        Medium = 1,
	        High = 2,
        }

        /// <summary>Posted on RecordingSummary. Values are EET-layer mirrors of
        /// RecorderResult/RecorderStopReason in RENVIRELCaptureHandler.h — the two enums must
        /// stay in sync; the native-side mapper is the only place that converts between them.</summary>
        public enum RecordingResult
        {
	        /// <summary>
	        /// The numeric values must match the native mirror, so new members are appended with
	        /// the next free number and are not renumbered.
	        /// </summary>
	        Invalid = -1,
	        Success = 0,
	        NoFile = 1,
        }

        /// <summary>
        /// Posted on RecordingSummary. Values are EET-layer mirrors of RecorderStopReason in
        /// RENVIRELCaptureHandler.h — the two enums must stay in sync; the native-side
        /// mapper is the only place that converts between them.
        /// </summary>
        public enum RecordingStopReason
        {
	        /// <summary>
	        /// The values must match the native RecorderStopReason; appending BuildExpired as 8
	        /// keeps the earlier values stable.
	        /// </summary>
	        Invalid = -1,
	        User = 0,
	        SignalLost = 1,
	        InputChanged = 2,
	        TimeLimit = 3,
	        DiskFull = 4,
	        PreviewStopped = 5,
	        AppClosed = 6,
	        PermissionRevoked = 7,
	        BuildExpired = 8,
	        FailedProcessingVideo = 9,
	        Unknown = 10,
        }

        public enum ReleaseChannel
        {
            Invalid = -1,
            /// <summary>Personal builds created for testing new bits safely before officially delivering them to the channels.</summary>
	        Testing = 0,
	        /// <summary>Build used to test and integrate features</summary>
	        Alpha = 1,
	        /// <summary>Build used to test and stabilize alpha features</summary>
	        Beta = 2,
	        /// <summary>Production ready deliveries</summary>
	        Stable = 3,
        }

        public enum ScriptFormat
        {
	        Invalid = -1,
	        Md = 0,
	        Txt = 1,
	        Docx = 2,
	        Rtf = 3,
	        Html = 4,
	        Odt = 5,
	        CameraHub = 6,
        }

        public enum ScriptOrigin
        {
            Invalid = -1,
            /// <summary>"Created" in the sense that the script worked on in the Obvoto Prompter configuration app, irrespective of language
            /// This includes empty but also pre-populated scripts</summary>
            CreatedInStudio = 0,
            /// <summary>The script was selected from a local file on disk</summary>
            Imported = 1,
            /// <summary>The script was linked to a Google doc doc</summary>
            Linked = 2
        }

        /// <summary>
        /// This enum has no Invalid member and its values are implicit starting at 0, so
        /// default(StartStopPausedState) is Started and reordering the members changes the stored
        /// numbers.
        /// </summary>
        public enum StartStopPausedState
        {
            Started,
            Stopped,
            Paused,
            Running,
        }

        /// <summary>Network adapter classification for WaveCast Network sink. Numbering
        /// matches the <c>WaveCastNetworkType</c> Swift RawValue fed into the data-capture event.</summary>
        public enum WaveCastNetworkType
        {
            /// <summary>
            /// Because the numbers must match the values fed into the data-capture event, keep them
            /// fixed when adding members.
            /// </summary>
            Invalid = -1,
            Ethernet = 0,
            WiFi = 1,
            Loopback = 2,
            Virtual = 3,
            Other = 4,
        }
    }
