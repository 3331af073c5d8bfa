/*
 * Combines two PermissionService instances, one for the microphone and one for the "location"
 * capability used for Wi-Fi, into one status. A change in either service is re-raised as
 * StatusChanged with a freshly built snapshot. RequestInitialPermissionsAsync prompts for location
 * first and then the microphone, and Dispose detaches the handlers before disposing both services.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveCast.Services;

public class PermissionMonitor : IPermissionMonitor
{
    #region Consts and Statics

    private const string MicrophoneCapability = "microphone";
    private const string WiFiCapability = "location";

    #endregion

    #region Fields and Properties

    private readonly PermissionService _mic;
    private readonly PermissionService _wifi;

    /// <summary>
    /// Builds a new snapshot on every read, so each read reflects the Granted values at that
    /// moment.
    /// </summary>
    public PermissionSnapshot Snapshot => new PermissionSnapshot(
    _mic.Granted,
    _wifi.Granted,
    AllGranted
);

    public bool AllGranted => _mic.Granted && _wifi.Granted;
    #endregion

    #region Events

    public event EventHandler<PermissionSnapshot>? StatusChanged;

    #endregion

    #region Construction and Destruction

    public PermissionMonitor(IAppCapabilityWrapperFactory appCapabilityFactory, IDispatcherQueueWrapper dispatcher)
    {
        _mic = new PermissionService(MicrophoneCapability, appCapabilityFactory, dispatcher);
        _wifi = new PermissionService(WiFiCapability, appCapabilityFactory, dispatcher);

        _mic.PermissionChanged += OnAnyPermissionChanged;
        _wifi.PermissionChanged += OnAnyPermissionChanged;
    }

    private void OnAnyPermissionChanged(object? sender, EventArgs e)
    {
        // The snapshot is built at raise time, so it also reports the current state of the
        // permission that did not change.
        StatusChanged?.Invoke(this, Snapshot);
    }

    #endregion

    #region Public and override methods

    /// <inheritdoc />
    public async Task<PermissionSnapshot> RequestInitialPermissionsAsync()
    {
        // The two requests run one after the other; their bool results are ignored and the
        // returned Snapshot reads Granted afterwards.
        await _wifi.RequestAsync();
        await _mic.RequestAsync();

        return Snapshot;
    }
    /// <inheritdoc />
    public void Dispose()
    {
        _mic.PermissionChanged -= OnAnyPermissionChanged;
        _wifi.PermissionChanged -= OnAnyPermissionChanged;

        _mic.Dispose();
        _wifi.Dispose();
    }
    #endregion
}
