/*
 * Extends IAudioVideoState with read-only video-device details: its name, and whether, and by
 * which app, it is used elsewhere.
 */
using System.ComponentModel;
using Obvoto.BaseClasses.Core.AppInfo;

namespace Obvoto.Studio.ViewModels;

internal interface ICameraFormatState : IAudioVideoState, INotifyPropertyChanged
{
    bool IsVideoInUseByOtherApp { get; }
    bool IsInUseByOtherAppBadgeVisible { get; }
    AppInfo? AppUsingVideoDevice { get; }
    string VideoDeviceName { get; }
}
