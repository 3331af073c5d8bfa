/*
 * Mirrors one remote process as observable properties. The constructor fixes the Id and copies
 * everything else through Apply. Later updates are applied in place with Apply, and ToDto rebuilds
 * a DTO from the current values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Per-row state for one process in a remote Audio Flow source group.
/// </summary>
public sealed partial class RemoteProcessRowViewModel : ObservableObject
{
    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] private string _iconPath = string.Empty;
    [ObservableProperty] private bool _isPresent = true;

    [ObservableProperty] private RemoteAvailableInputGroupType _groupType = RemoteAvailableInputGroupType.Processes;
    [ObservableProperty] private Guid _glyphIconId;
    [ObservableProperty] private bool _isWaveCastSession;
    [ObservableProperty] private string _waveCastSourceName = string.Empty;

    public RemoteProcessRowViewModel(RemoteProcessDto dto)
    {
        Id = dto.Id;
        // Reusing Apply means construction and later updates set exactly the same fields.
        Apply(dto);
    }

    public string Id { get; }

    public void Apply(RemoteProcessDto dto)
    {
        // Each generated setter raises a change notification only when the value differs, so
        // reapplying an identical DTO leaves bindings quiet. Id is not touched here and keeps its
        // constructor value.
        Name = dto.Name;
        IconPath = dto.IconPath;
        IsPresent = dto.IsPresent;
        GroupType = dto.GroupType;
        GlyphIconId = dto.GlyphIconId;
        IsWaveCastSession = dto.IsWaveCastSession;
        WaveCastSourceName = dto.WaveCastSourceName;
    }

    internal RemoteProcessDto ToDto() => new()
    {
        Id = Id,
        Name = Name,
        IconPath = IconPath,
        IsPresent = IsPresent,
        GroupType = GroupType,
        GlyphIconId = GlyphIconId,
        IsWaveCastSession = IsWaveCastSession,
        WaveCastSourceName = WaveCastSourceName
    };
}
