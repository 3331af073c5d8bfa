using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Prompter.Navigation;

/// <summary>
/// NavigationData
/// </summary>
/// <param name="Name">The name/title.</param>
/// <param name="NavigationContext">The context containing the details of the view to navigate to.</param>
/// <param name="Actions">Optional contextual actions for this navigation item.</param>
/// <param name="RenameAction">Action to call when rename is requested.</param>
public record NavigationData(string Name, INavigationContext NavigationContext, IReadOnlyList<IMenuItem>? Actions = null, Action<string>? RenameAction = null);
