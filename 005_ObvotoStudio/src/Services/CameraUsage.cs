/*
 * Immutable snapshot of which app, if any, uses the camera; None means no use was seen.
 */
using Obvoto.BaseClasses.Core.AppInfo;

namespace Obvoto.Studio.Services;

internal sealed record CameraUsage(AppInfo? App, bool IsStreamingInOtherApp, bool IsControlledByOtherApp)
{
    public static CameraUsage None { get; } = new(null, false, false);
}
