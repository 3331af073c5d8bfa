/*
 * Turns changes of the camera HUD setting into tracking events: the constructor subscribes to the
 * settings service's Changed event and Dispose unsubscribes, and each matching change reads the
 * current mode for its scope, maps it to the tracking enum and sends one event.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using CameraHudMode = Obvoto.Studio.DataTypes.CameraHudMode;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Reports HUD-toggle events by observing changes of the camera <see cref="CameraHudMode"/> setting
/// in the video scopes; changes in other scopes are ignored.
/// </summary>
internal sealed class CameraHudToggleTracker : IDisposable
{
    private const string ScopePrefix = "Video.";

    private readonly ISettingsService _settings;
    private readonly IEventTrackerService _eventTracker;

    public CameraHudToggleTracker(ISettingsService settings, IEventTrackerService eventTracker)
    {
        _settings = settings;
        _eventTracker = eventTracker;
        _settings.Changed += OnSettingsChanged;
    }

    public void Dispose()
    {
        _settings.Changed -= OnSettingsChanged;
    }

    private void OnSettingsChanged(object sender, (string Path, string ValueJson) e)
    {
        // Only events whose path starts with "Video." get past this check, and the ordinal
        // comparison makes that prefix match case-sensitive.
        if (e.ValueJson != "CameraHud" || !e.Path.StartsWith(ScopePrefix, StringComparison.Ordinal))
        {
            return;
        }

        // The scope is the path after the prefix, so "Video.Main" gives "Main".
        var scope = Settings.CameraHud.WithScope(e.Path[ScopePrefix.Length..]);
        CameraHudMode mode = _settings.Get<CameraHudMode>(scope);

        using TrackingData eventData = EventDataFactory.CameraHudToggled(ToTrackingMode(mode));
        _eventTracker.TrackEvent(eventData);
    }

    /// <summary>
    /// Any mode other than Off or Default is reported as Invalid.
    /// </summary>
    private static EventTracking.CameraHudMode ToTrackingMode(CameraHudMode mode) => mode switch
    {
        CameraHudMode.Off => EventTracking.CameraHudMode.Off,
        CameraHudMode.Default => EventTracking.CameraHudMode.Default,
        _ => EventTracking.CameraHudMode.Invalid
    };
}
