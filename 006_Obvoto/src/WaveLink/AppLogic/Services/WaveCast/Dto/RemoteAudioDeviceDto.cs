namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// An audio device as the other computer sees it: an available input, a mix's output or the
/// monitoring device. Defaults describe a present device at full volume.
/// </summary>
public class RemoteAudioDeviceDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public float Volume { get; set; } = 1.0f;
    public bool IsMuted { get; set; }
    public bool IsPresent { get; set; } = true;

    /// <summary>
    /// The mix an available output device is assigned to, if any.
    /// </summary>
    public string? AssignedMixId { get; set; }
}
