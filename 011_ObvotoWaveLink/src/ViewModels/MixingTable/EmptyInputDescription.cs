/*
 * Supplies placeholder input descriptions built from the app icon definitions. Each one reports
 * itself as present, sits under the installed-apps group, takes its name from its icon and has a
 * blank image source.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Concrete implementation of an empty input description.
/// </summary>
internal class EmptyInputDescription(IIconDescription iconDescription) : ObservableObject, IEmptyInputDescription
{
    private readonly IIconDescription _iconDescription = iconDescription;

    public static ICollection<IAsyncInputDescription> CreateList()
    {
        List<IAsyncInputDescription> list = [];
        
        // Every app input icon except the one sharing the default icon's id becomes an entry, in
        // IconDefinitions order.
        list.AddRange(IconDefinitions.AppInputIcons
            .Where(desc => desc.Id != IconDefinitions.DefaultAppInputIcon.Id)
            .Select(icon => new EmptyInputDescription(icon)));

        return list;
    }

    /// <summary>
    /// A new image source with a blank URI is created on each read.
    /// </summary>
    public IAsyncImageSource AsyncImage => new AsyncImageSource(URI.Blank);

    public string Name => _iconDescription.Name;

    public bool IsPresent => true;

    public InputGroupType GroupType => InputGroupType.InstalledApps;

    public string GroupName => GroupType.ToString();

    public string GroupHeader => GroupName;

    public IIconDescription IconDescription => _iconDescription;
}
