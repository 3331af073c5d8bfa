/*
 * Mirrors a remote process DTO as an observable input entry; Apply refreshes the same instance in
 * place, so bound views get per-property change notifications. The icon is either a glyph id or an
 * image URI, and a non-default glyph id takes precedence.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

public sealed partial class RemoteAppInputDescription : ObservableObject, IAsyncInputDescription, IGroupableItem
{
    public string Id { get; private set; } = string.Empty;

    [ObservableProperty] private IAsyncImageSource _asyncImage = new AsyncImageSource(URI.Blank);
    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] private bool _isPresent = true;
    [ObservableProperty] private bool _usesLightIconPlate;
    [ObservableProperty] private InputGroupType _groupType = InputGroupType.InstalledApps;
    [ObservableProperty] private Guid _glyphIconId;
    [ObservableProperty] private bool _showWaveCastBadge;
    [ObservableProperty] private string? _waveCastSourceLabel;

    public string GroupName => GroupType.ToString();
    public string GroupHeader => GroupName;

    /// <summary>
    /// Construction runs Apply, so the first build and later refreshes share one mapping.
    /// </summary>
    public RemoteAppInputDescription(RemoteProcessDto dto, IReadOnlyDictionary<string, RemoteProcessDto> catalog) => Apply(dto, catalog);

    public void Apply(RemoteProcessDto dto, IReadOnlyDictionary<string, RemoteProcessDto> catalog)
    {
        Id = dto.Id;
        Name = dto.Name;
        IsPresent = dto.IsPresent;
        GroupType = dto.GroupType.ToInputGroupType();
        GlyphIconId = dto.GlyphIconId;
        // The badge needs both the session flag and a non-default glyph id.
        ShowWaveCastBadge = dto.IsWaveCastSession && dto.GlyphIconId != default;
        WaveCastSourceLabel = string.IsNullOrEmpty(dto.WaveCastSourceName) ? null : dto.WaveCastSourceName;

        if (GlyphIconId != default)
        {
            SetAsyncImage(URI.Blank);
            return;
        }

        // A catalog entry with a non-empty icon path wins, and an empty one falls back to the
        // DTO's path.
        var iconPath = catalog.TryGetValue(dto.Id, out var catalogued) && !string.IsNullOrEmpty(catalogued.IconPath)
            ? catalogued.IconPath
            : dto.IconPath;
        // Empty or non-absolute paths map to the blank URI.
        SetAsyncImage(string.IsNullOrEmpty(iconPath) || !Uri.TryCreate(iconPath, UriKind.Absolute, out var iconUri) ? URI.Blank : iconUri);
    }

    private void SetAsyncImage(Uri source)
    {
        // An equal URI keeps the current image object, so AsyncImage raises no change
        // notification.
        if (AsyncImage.Source == source)
        {
            return;
        }

        AsyncImage = new AsyncImageSource(source);
    }
}
