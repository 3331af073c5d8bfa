/*
 * Holds the bindable state of one navigation category entry: a title that can change, a fixed
 * category and context, an identifier per instance and a list of children.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Navigation entry for the Account section.
/// </summary>
internal sealed partial class AccountNavigationEntry(string initialTitle, StudioNavigationCategory category, INavigationContext context)
    : ObservableObject, INavigationCategory<StudioNavigationCategory>
{
    private string _title = initialTitle;

    /// <summary>
    /// Generated once at construction, so each instance keeps its own unchanging value.
    /// </summary>
    public Guid Guid { get; } = Guid.NewGuid();
    /// <summary>
    /// SetProperty raises change notification only when the value differs.
    /// </summary>
    public string Title { get => _title; set => SetProperty(ref _title, value); }
    public INavigationContext Context { get; } = context;
    /// <summary>
    /// ObservableCollection lets bound views react as children are added or removed.
    /// </summary>
    public IList<INavigationEntry> Children { get; } = new ObservableCollection<INavigationEntry>();
    public StudioNavigationCategory Category { get; } = category;
    /// <summary>
    /// With no setter or initializer, this keeps the enum's default value.
    /// </summary>
    public NavigationViewItemType Type { get; }
    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = true;
}
