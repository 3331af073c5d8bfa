/*
 * Builds a fixed, read-only snapshot of a process row for a grouped app list, taking the group
 * from the caller rather than from the row.
 */
using System;
using System.IO.Abstractions;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

public sealed class RemoteAvailableAppDescription : ObservableObject, IAsyncInputDescription, IGroupableItem
{
    public string ProcessId { get; }
    public IAsyncImageSource AsyncImage { get; }
    public string Name { get; }
    public bool IsPresent { get; }
    public InputGroupType GroupType { get; }

    public string GroupName => GroupType.ToString();
    public string GroupHeader => GroupName;

    public RemoteAvailableAppDescription(RemoteProcessRowViewModel process, InputGroupType groupType, IFileSystem fileSystem)
    {
        ProcessId = process.Id;
        Name = process.Name;
        IsPresent = process.IsPresent;
        GroupType = groupType;
        AsyncImage = new AsyncImageSource(LocalImage(process.IconPath, fileSystem));
    }

    /// <summary>
    /// The icon is used only if the file exists on the injected file system and parses as an
    /// absolute URI; otherwise the blank URI is used.
    /// </summary>
    private static Uri LocalImage(string iconPath, IFileSystem fileSystem) =>
        fileSystem.File.Exists(iconPath) && Uri.TryCreate(iconPath, UriKind.Absolute, out var uri)
            ? uri
            : URI.Blank;
}
