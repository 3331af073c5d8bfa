namespace Obvoto.BaseClasses.Core.Notifications;

/// <summary>
/// Categories match CMS notification topics for UI icons and filtering.
/// </summary>
public enum NotificationCategory
{
    /// <summary>
    /// General is the default value for an item that has no more specific category.
    /// </summary>
    General,
    Warning,
    FirmwareUpdate,
    DriverUpdate,
    SoftwareUpdate,
    MarketplaceDownload,
    Download,
    ReleaseNotes,
    MarketplaceContent,
    PluginHighlight,
    ProductLaunch,
    Campaign,
    Survey,
    /// <summary>Same as <see cref="SoftwareUpdate"/>.</summary>
    Update = SoftwareUpdate,
    /// <summary>Productivity content (e.g. a finished marketplace download).</summary>
    Productivity,
    /// <summary>Same as <see cref="General"/>.</summary>
    Info = General,
    /// <summary>Voice-sync model downloads and updates.</summary>
    VoiceSync = Productivity + 1,
    /// <summary>A failed operation the user should know of (e.g. a failed download).</summary>
    Error
}
