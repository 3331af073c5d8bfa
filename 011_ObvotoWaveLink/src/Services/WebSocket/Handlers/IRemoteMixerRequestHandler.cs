using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using System;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// Remote request handler registered on a WaveCast Local/Remote device's app.
/// </summary>
internal interface IRemoteMixerRequestHandler : IRequestHandler
{
    /// <summary>
    /// Lets the handler claim only the ids that belong to a remote device before trying the
    /// operations below.
    /// </summary>
    bool IsRemoteId(string id);
    /// <summary>
    /// A false result means the request was not handled here, so another handler can take it.
    /// </summary>
    Task<bool> TrySetChannelAsync(SetChannelRequest request);
    Task<bool> TrySetMixAsync(SetMixRequest request);
    /// <summary>
    /// The returned function yields null when no level is available.
    /// </summary>
    Func<AudioLevel?> GetLevelMeterSource(LevelMeterSubscriptionConfig config);
}
