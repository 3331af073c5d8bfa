using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Obvoto.Studio.Models;

public static class PredefinedNotifications
{
    /// <summary>
    /// Name always equals the field name, which DeviceNotifications relies on.
    /// </summary>
    public static readonly NotificationData LowDiskSpace = new(Name: nameof(LowDiskSpace), Icon: IconType.Warning);
    public static readonly NotificationData InsufficientUSBSpeed = new(Name: nameof(InsufficientUSBSpeed), Icon: IconType.Warning, CloseOnExecute: true);
    public static readonly NotificationData BelowRecommendedUSBSpeed = new(Name: nameof(BelowRecommendedUSBSpeed), Icon: IconType.Info, CloseOnExecute: true);
    public static readonly NotificationData UnsupportedUSBConnection = new(Name: nameof(UnsupportedUSBConnection), Icon: IconType.ErrorCircledIcon);
    public static readonly NotificationData LowPCIeBandwidth = new(Name: nameof(LowPCIeBandwidth), Icon: IconType.Warning, CloseOnExecute: true);
    public static readonly NotificationData ColdBootRequired = new(Name: nameof(ColdBootRequired), Icon: IconType.Warning);
    // Deferred help link action: the help link is resolved only when the action runs,
    // not while these static fields are being initialized.
    public static readonly NotificationData HdrResolutionLimited = new(Name: nameof(HdrResolutionLimited), Icon: IconType.Info, Action: new DeferredHelpLinkAction("estwhelp_hdr_recording"), CloseOnExecute: true);
    public static readonly NotificationData DeviceDisabledInWindows = new(Name: nameof(DeviceDisabledInWindows), Icon: IconType.Warning, Action: new OpenDeviceManagerAction(), CloseOnExecute: true);
    public static readonly NotificationData DeviceProblemInWindows = new(Name: nameof(DeviceProblemInWindows), Icon: IconType.Warning, Action: new OpenDeviceManagerAction(), CloseOnExecute: true);
    public static readonly NotificationData RecordingFileNotCreated = new(Name: nameof(RecordingFileNotCreated), Icon: IconType.ErrorCircledIcon);

    /// <summary>
    /// Wraps a help link name so the help link action is created lazily at click time,
    /// not at static construction time.
    /// </summary>
    sealed class DeferredHelpLinkAction(string helpLinkName) : INotificationAction
    {
        /// <summary>
        /// A new HelpLinkAction is built on every run.
        /// </summary>
        public Task ExecuteAsync(NotificationModel notification)
            => new HelpLinkAction(helpLinkName).ExecuteAsync(notification);
    }

    // Opens the local Device Manager via MMC so the user can take corrective action.
    sealed class OpenDeviceManagerAction : INotificationAction
    {
        public Task ExecuteAsync(NotificationModel notification)
        {
            try
            {
                // UseShellExecute is needed because an .msc file is not an executable, and the
                // shell opens it through its file association. Disposing releases only the process
                // handle, so Device Manager keeps running. A null result is tolerated by using.
                using var _ = Process.Start(new ProcessStartInfo
                {
                    FileName = "devmgmt.msc",
                    UseShellExecute = true
                });
            }
            catch (Win32Exception)
            {
                // Device Manager unavailable (e.g. restricted environment) — ignore.
            }
            // The task completes at once and does not wait for Device Manager to close.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// These entries are name strings, not NotificationData. Each field uses nameof(field) as its
    /// Name, so renaming a field keeps this list in step. Two entries are plain literals because
    /// this class defines no field for them.
    /// </summary>
    public static readonly string[] DeviceNotifications =
    [
        nameof(LowDiskSpace), nameof(InsufficientUSBSpeed), nameof(BelowRecommendedUSBSpeed),
        nameof(UnsupportedUSBConnection), nameof(LowPCIeBandwidth), "ImportantFirmwareUpdate",
        "ImportantDriverUpdate", nameof(HdrResolutionLimited), nameof(ColdBootRequired),
        nameof(DeviceDisabledInWindows), nameof(DeviceProblemInWindows), nameof(RecordingFileNotCreated)
    ];
}
