using System.Collections.Frozen;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// The fixed display order of a device's settings categories. A wire contract, not a localized
/// name: <see cref="For"/> resolves each id's display name against a
/// <see cref="ILocalizationManager"/> when it builds the ordered list.
/// </summary>
public static class DeviceCategories
{
    // Parts of one thing split across categories (the white-balance trio, the anti-flicker switch and
    // rate) are intentional: each is a distinct Settings section the layout positions on its own.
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

    /// <summary>Category ids in display order, keyed by device class.</summary>
    private static readonly FrozenDictionary<string, string[]> Order = new Dictionary<string, string[]>
    {
        ["camera"] = ["framing", "exposure", "focus", "color", "picture", "detail", "antiFlicker", "format", "recording", "preview"],
        ["capture"] = ["recording", "preview", "signal"],
        ["prompter"] = ["contentMode", "scripts", "scrolling", "overlays", "channels", "preview", "deviceInfo"],
    }.ToFrozenDictionary();

    /// <summary>
    /// Only camera settings categories can be reset. Recording and preview are left out, so a
    /// camera list gives 8 resettable entries out of 10. An id listed here has no effect unless it
    /// also appears in the camera order.
    /// </summary>
    private static readonly FrozenSet<string> ResettableCameraCategories =
    [
        "framing", "exposure", "focus", "color", "picture", "detail", "antiFlicker", "format",
    ];

    /// <summary>
    /// Property names on the shared VideoDevice base type. Both capture and camera items route these
    /// into their own category, so each category's writer covers one item kind.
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

    /// <summary>Device property name → category id, keyed by device class.</summary>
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
    /// Ordered category list for a device class, each name resolved through
    /// <see cref="ILocalizationManager"/>. Rebuild the list on
    /// <see cref="ILocalizationManager.LanguageChanged"/> so the display names stay in the locale.
    /// </summary>
    public static IReadOnlyList<DeviceControlCategory> For(string deviceClass, ILocalizationManager localization)
    {
        // Device-class lookup uses the default ordinal string comparer, so "Camera" does not match
        // "camera". An unknown class yields an empty list rather than an exception.
        if (!Order.TryGetValue(deviceClass, out string[]? ids))
        {
            // Callers get an empty collection, never null, so they can bind or iterate without a
            // check.
            return [];
        }

        // A new list is built on every call, so a list a caller already holds keeps the names of
        // the language it was built in.
        List<DeviceControlCategory> categories = [];
        // Every id in the order table must have an entry in the name-key table, because the
        // indexer throws KeyNotFoundException for a missing key. Names are looked up at call time,
        // so they follow the current language. CanReset needs both checks because ids like
        // "preview" are shared with capture and prompter.
        categories.AddRange(ids.Select(categoryId => new DeviceControlCategory(categoryId, localization.Get(NameKeys[categoryId]))
        {
            CanReset = deviceClass == "camera" && ResettableCameraCategories.Contains(categoryId),
        }));

        // For "camera" this returns 10 categories from framing to preview, with CanReset true on
        // the first 8.
        return categories;
    }

    /// <summary>
    /// Category id that owns a device property, or <c>null</c> when the device has no such property
    /// or it is not part of the smart settings surface.
    /// </summary>
    public static string? OfProperty(string deviceClass, string propertyId)
        => PropertyCategories.TryGetValue(deviceClass, out FrozenDictionary<string, string>? categories)
            ? categories.GetValueOrDefault(propertyId)
            : null;
}
