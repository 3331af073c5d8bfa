using System;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// JSON-RPC server surface for the WaveCast remote mixer control.
/// </summary>
public interface IRemoteMixerCommandHandler : IDisposable
{
    /// <summary>
    /// Registers the command methods and notifications on the server.
    /// </summary>
    void Build();
}
