using Obvoto.WaveCast.Services;

namespace Obvoto.WaveCast.Models;

/// <summary>
/// Starts and ends the connection to the remote computer chosen in the computer list. The engine
/// reports the outcome as state changes.
/// </summary>
public class MainModel
{
    public WaveCastInstance? RemoteInstance { get; set; }

    public bool IsConnected => WaveCastAPI.IsConnected();

    /// <summary>
    /// Does nothing while no remote computer is chosen.
    /// </summary>
    public void ConnectInitiated()
    {
        if (RemoteInstance is not null)
        {
            WaveCastAPI.ConnectionInitiated(RemoteInstance.ComputerName);
        }
    }

    public void DisconnectInitiated() => WaveCastAPI.DisconnectInitiated();

    public void ReturnFromConnectionError() => WaveCastAPI.AcknowledgeError();
}
