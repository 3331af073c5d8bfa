namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>An entry of the navigation pane, with the entries below it.</summary>
public interface INavigationEntry
{
    Guid Guid { get; }

    string Title { get; }

    /// <summary>What selecting the entry opens; null for an entry that opens nothing itself.</summary>
    INavigationContext? Context { get; }

    IList<INavigationEntry> Children { get; }

    NavigationViewItemType Type { get; }

    bool IsEnabled { get; }
}

/// <summary>A navigation entry that belongs to one of the application's categories.</summary>
public interface INavigationCategory<out TCategory> : INavigationEntry
{
    TCategory Category { get; }
}
