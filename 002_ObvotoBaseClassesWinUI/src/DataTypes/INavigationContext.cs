namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>What a navigation entry opens: the page and the view model the page is given.</summary>
public interface INavigationContext
{
    Type PageType { get; }

    object ViewModel { get; }
}
