using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services.WebSocket.Dto;

namespace Obvoto.WaveLink.Services.WebSocket;

/// <summary>
/// Resolves a Soundboard artwork to the WebSocket-delivered image.
/// </summary>
internal interface ISoundArtworkImageProvider
{
    /// <summary>
    /// Resolves the artwork. Null when an image cannot be loaded.
    /// </summary>
    Task<SoundImage> GetImageAsync(SoundArtwork artwork);

    /// <summary>
    /// Evicts entries whose key is absent from liveKeys.
    /// </summary>
    void Retain(IReadOnlyCollection<string> liveKeys);
}
