/*
 * Describes an input that can be offered for adding, and a record that carries either such a
 * description or an app's info as add arguments.
 */
using System;
using System.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IAsyncInputDescription : INotifyPropertyChanged, IGroupableItem
{
    IAsyncImageSource AsyncImage { get; }
    string Name { get; }
    bool IsPresent { get; }
    InputGroupType GroupType { get; }

    /// <summary>
    /// Defaults mean implementers report no label, no glyph and no badge unless they override these
    /// members.
    /// </summary>
    string? WaveCastSourceLabel => null;
    Guid GlyphIconId => Guid.Empty;
    bool ShowWaveCastBadge => false;

    bool IsAddBlocked => false;
}

public record AddInputArguments
{
    /// <summary>
    /// Each constructor sets one of the two properties and leaves the other null.
    /// </summary>
    public AddInputArguments(IAsyncInputDescription inputDescription)
    {
        InputDescription = inputDescription;
    }

    public AddInputArguments(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo)
    {
        AppInfo = appInfo;
    }

    public IAsyncInputDescription InputDescription { get; }

    public Obvoto.BaseClasses.Core.AppInfo.AppInfo AppInfo { get; }
}
