/*
 * Declares the card record and the static tables that decide which cards each device class
 * ("camera", "capture", "prompter") shows, in what order, and on which card each property id
 * lands. For walks the class's entry in Order, looks up each card's localization key in NameKeys
 * and marks camera cards found in ResettableCameraCategories as resettable. OfProperty reads the
 * class's routing from PropertyCategories. All tables are built once during type initialization
 * and only read afterwards, so lookups need no locking. The class keys and the category ids used
 * in Order must agree across the tables.
 */
using System.Collections.Frozen;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// One card of a device surface.
/// </summary>
public sealed record DeviceControlCategory(string CategoryId, string Name)
{
    /// <summary>
    /// Whether the surface offers a reset of the category.
    /// </summary>
    public bool CanReset { get; init; }
}

/// <summary>
/// The cards the application offers for a device surface, in display
/// order.
/// </summary>
/// <remarks>
/// Categories are defined by the application, not derived from the
/// device data: the data set grows independently of the UI, and
/// grouping is a layout decision. A surface lists its cards here and
/// routes each exposed property to one of them through
/// <see cref="OfProperty"/>; properties not listed simply appear where
/// the surface chooses to put them.
/// </remarks>
public static class DeviceCategories
{
    /// <summary>
    /// Maps a category id to its localization key. Every id listed in Order must have an entry
    /// here, because For indexes this dictionary directly and a missing id would throw
    /// KeyNotFoundException while the cards are built.
    /// </summary>
    private static readonly FrozenDictionary<string, string> NameKeys = new Dictionary<string, string>
    {
        ["framing"] = "Main_DeviceSettings_FrameSettingGroupTitle",
        ["exposure"] = "Main_DeviceSettings_ExposureSettingGroupTitle",
        ["focus"] = "Main_DeviceSettings_FocusSettingGroupTitle",
        ["color"] = "Main_DeviceSettings_WhiteBalanceSettingGroupTitle",
        ["picture"] = "Main_DeviceSettings_PictureSettingGroupTitle",
        ["detail"] = "Main_DeviceSettings_DetailSettingGroupTitle",
        ["antiFlicker"] = "Main_DeviceSettings_AntiFlickerTitle",
        ["format"] = "Main_DeviceSettings_DeviceFormatTitle",
        ["recording"] = "Settings_RecordingCategoryTitle",
        ["preview"] = "Device_Category_Preview",
        ["signal"] = "Device_Category_Signal",
        ["contentMode"] = "Device_Category_ContentMode",
        ["scripts"] = "PrompterPaneTab_Scripts",
        ["scrolling"] = "PrompterScriptMode_Scrolling",
        ["overlays"] = "Overlay_Setting_Title",
        ["channels"] = "PrompterChannels_Title",
        ["deviceInfo"] = "Common_DeviceInfoButton",
    }.ToFrozenDictionary();

    /// <summary>
    /// Display order of the cards per device class. One id can appear under several classes:
    /// "preview" appears in all three and "recording" in both camera and capture.
    /// </summary>
    private static readonly FrozenDictionary<string, string[]> Order = new Dictionary<string, string[]>
    {
        ["camera"] =
        [
            "framing",
            "exposure",
            "focus",
            "color",
            "picture",
            "detail",
            "antiFlicker",
            "format",
            "recording",
            "preview",
        ],
        ["capture"] = ["recording", "preview", "signal"],
        ["prompter"] = ["contentMode", "scripts", "scrolling", "overlays", "channels", "preview", "deviceInfo"],
    }.ToFrozenDictionary();

    /// <summary>
    /// Only consulted when the class is "camera", so "recording" and "preview" stay non-resettable
    /// even on a camera, and no capture or prompter card is ever resettable.
    /// </summary>
    private static readonly FrozenSet<string> ResettableCameraCategories = new[]
    {
        "framing", "exposure", "focus", "color", "picture", "detail", "antiFlicker", "format",
    }.ToFrozenSet();

    /// <summary>
    /// Recording and preview properties shared by capture and camera. The dictionary copy
    /// constructor copies these entries into both routings while they are built, so a change made
    /// to this dictionary after type initialization would not reach them.
    /// </summary>
    private static readonly Dictionary<string, string> VideoDeviceProperties = new()
    {
        ["isRecording"] = "recording",
        ["isRecordingAllowed"] = "recording",
        ["recordDurationSec"] = "recording",
        ["recordingSizeBytes"] = "recording",
        ["usedDiskPercentage"] = "recording",
        ["isStreaming"] = "preview",
        ["previewVolumePercentage"] = "preview",
        ["previewIsMuted"] = "preview",
        ["previewIsFullscreen"] = "preview",
        ["previewIsOnPrompter"] = "preview",
        ["previewAudioLevelLeftPercentage"] = "preview",
        ["previewAudioLevelRightPercentage"] = "preview",
    };

    /// <summary>
    /// Per-class routing from property id to category id. The same property id can land on
    /// different cards per class: "brightness" goes to "deviceInfo" on a prompter but to "picture"
    /// on a camera. In the capture and camera entries the extra pairs are added with the indexer,
    /// so a key repeating a shared one would overwrite it rather than throw.
    /// </summary>
    private static readonly FrozenDictionary<string, FrozenDictionary<string, string>> PropertyCategories = new Dictionary<string, FrozenDictionary<string, string>>
    {
        ["prompter"] = new Dictionary<string, string>
        {
            ["isEnabled"] = "deviceInfo",
            ["brightness"] = "deviceInfo",
            ["contrast"] = "deviceInfo",
            ["isVirtualMode"] = "deviceInfo",
            ["isScriptPlaying"] = "scrolling",
            ["scrollSpeed"] = "scrolling",
            ["scrollingMode"] = "scrolling",
            ["countdownSec"] = "scrolling",
            ["currentLine"] = "scrolling",
            ["voiceSyncStatus"] = "scrolling",
            ["overlayType"] = "overlays",
            ["previewIsOnPrompter"] = "preview",
            ["contentMode"] = "contentMode",
            ["scriptName"] = "scripts",
            ["scriptLength"] = "scripts",
            ["scriptProgress"] = "scripts",
            ["scriptElapsedSec"] = "scripts",
            ["scriptRemainingSec"] = "scripts",
            ["chat"] = "channels",
        }.ToFrozenDictionary(),
        ["capture"] = new Dictionary<string, string>(VideoDeviceProperties)
        {
            ["hasSignal"] = "signal",
            ["inputWidth"] = "signal",
            ["inputHeight"] = "signal",
            ["inputFramerate"] = "signal",
            ["inputIsHdr"] = "signal",
            ["inputResolution"] = "signal",
            ["inputFps"] = "signal",
        }.ToFrozenDictionary(),
        ["camera"] = new Dictionary<string, string>(VideoDeviceProperties)
        {
            ["framePreset"] = "framing",
            ["zoom"] = "framing",
            ["pan"] = "framing",
            ["tilt"] = "framing",
            ["autoExposure"] = "exposure",
            ["autoExposureLock"] = "exposure",
            ["exposureMetering"] = "exposure",
            ["exposureCompensation"] = "exposure",
            ["shutterSpeed"] = "exposure",
            ["iso"] = "exposure",
            ["autoFocus"] = "focus",
            ["autoFocusLock"] = "focus",
            ["focusMetering"] = "focus",
            ["focusPreset"] = "focus",
            ["focus"] = "focus",
            ["autoWhiteBalance"] = "color",
            ["autoWhiteBalanceLock"] = "color",
            ["whiteBalance"] = "color",
            ["tint"] = "color",
            ["brightness"] = "picture",
            ["contrast"] = "picture",
            ["saturation"] = "picture",
            ["vibrancy"] = "picture",
            ["sharpness"] = "detail",
            ["noiseReduction"] = "detail",
            ["antiFlicker"] = "antiFlicker",
            ["dynamicRange"] = "format",
            ["hudMode"] = "preview",
        }.ToFrozenDictionary(),
    }.ToFrozenDictionary();

    /// <summary>
    /// The cards for the given device surface, in display order.
    /// </summary>
    public static IReadOnlyList<DeviceControlCategory> For(string deviceClass, ILocalizationManager localization)
    {
        // An unknown device class yields no cards instead of an error, so callers can render an
        // empty surface.
        if (!Order.TryGetValue(deviceClass, out var categoryIds))
        {
            // Returns an empty list; the collection expression creates it with no entries.
            return [];
        }

        // Builds a new list on every call and fetches each name through localization, with nothing
        // cached here. For example, "capture" gives recording, preview and signal, all with
        // CanReset false; "camera" gives framing with CanReset true but recording with CanReset
        // false.
        return [.. categoryIds.Select(categoryId => new DeviceControlCategory(
            categoryId,
            localization.Get(NameKeys[categoryId])) { CanReset = deviceClass == "camera" && ResettableCameraCategories.Contains(categoryId) })];
    }

    /// <summary>
    /// The card a property belongs on for the given surface, or
    /// <see langword="null"/> when the property is not routed.
    /// </summary>
    public static string? OfProperty(string deviceClass, string propertyId)
    {
        // Two-level lookup in which both an unknown class and an unrouted property give null.
        // OfProperty("camera", "isRecording") returns "recording" through the shared entries,
        // while OfProperty("prompter", "isRecording") returns null.
        return PropertyCategories.TryGetValue(deviceClass, out var routing) ? routing.GetValueOrDefault(propertyId) : null;
    }
}
