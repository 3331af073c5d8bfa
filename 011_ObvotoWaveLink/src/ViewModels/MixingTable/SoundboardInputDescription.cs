using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// The soundboard listed as an input; the group decides where the add-input list shows it.
/// </summary>
public sealed class SoundboardInputDescription : ObservableObject, ISoundboardInputDescription
{
    public SoundboardInputDescription(InputGroupType groupType)
    {
        GroupType = groupType;
    }

    public IAsyncImageSource AsyncImage { get; } = new AsyncImageSource(URI.Blank);

    public string Name => LocalizedString.Get("Soundboard_Title");

    /// <summary>The soundboard is part of the app, so it is always present.</summary>
    public bool IsPresent => true;

    public InputGroupType GroupType { get; }

    public string GroupName => GroupType.ToString();

    public string GroupHeader => GroupName;
}
