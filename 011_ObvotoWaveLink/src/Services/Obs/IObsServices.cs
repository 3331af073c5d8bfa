using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services.Obs
{
    /// <summary>
    /// Detects the OBS installation.
    /// </summary>
    internal interface IObsDetectionService
    {
        /// <summary>
        /// Detection runs synchronously and returns its findings as a result object.
        /// </summary>
        ObsDetectionResult Detect();
    }

    /// <summary>
    /// Installs a pending OBS update.
    /// </summary>
    internal interface IObsPendingUpdateInstall
    {
        /// <summary>
        /// The version of the pending update.
        /// </summary>
        Version PendingVersion { get; }

        /// <summary>
        /// Raised when the pending version changes.
        /// </summary>
        event EventHandler PendingVersionChanged;

        /// <summary>
        /// Together with Cancel, this ends the pending update that PendingVersion describes.
        /// </summary>
        Task InstallPendingUpdateAsync();

        void CancelPendingUpdate();
    }

    /// <summary>
    /// Ends an OBS restore decision.
    /// </summary>
    internal interface IObsRestoreDecision
    {
        /// <summary>
        /// Closes the restore decision currently open.
        /// </summary>
        void EndRestoreDecision();
    }

    /// <summary>
    /// Connection to the OBS WebSocket server.
    /// </summary>
    internal interface IObsWebSocketService
    {
        /// <summary>
        /// Whether the connection is open.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Closed and Connected are raised for each connection change, so reconnect logic can hook
        /// into Closed.
        /// </summary>
        event EventHandler ConnectionClosed;

        event EventHandler Connected;

        /// <summary>
        /// The host uses the same form as the ObsHost setting, for example "localhost:4455".
        /// </summary>
        Task ConnectAsync(string host, string password, CancellationToken ct = default);

        Task DisconnectAsync();

        /// <summary>
        /// The request type names an OBS WebSocket request; a null requestData sends no data.
        /// </summary>
        Task<T> CallAsync<T>(string requestType, object requestData = null, CancellationToken ct = default);
    }

    /// <summary>
    /// Queries running processes.
    /// </summary>
    internal interface IProcessQuery
    {
        /// <summary>
        /// Takes a process name rather than a path.
        /// </summary>
        bool IsProcessRunning(string processName);
    }
}
