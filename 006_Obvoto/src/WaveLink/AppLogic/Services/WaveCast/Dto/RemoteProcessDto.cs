using System;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// An app or Wave Cast session that the other computer can route into a channel. Defaults describe
/// a present installed app, so a payload that omits those fields still reads as one.
/// </summary>
public class RemoteProcessDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string IconPath { get; set; } = string.Empty;
    public bool IsPresent { get; set; } = true;
    public RemoteAvailableInputGroupType GroupType { get; set; } = RemoteAvailableInputGroupType.InstalledApps;

    /// <summary>
    /// Set for Wave Cast sessions, which show the mix icon of their source instead of an image.
    /// </summary>
    public Guid GlyphIconId { get; set; }
    public bool IsWaveCastSession { get; set; }
    public string? WaveCastSourceName { get; set; }
}
