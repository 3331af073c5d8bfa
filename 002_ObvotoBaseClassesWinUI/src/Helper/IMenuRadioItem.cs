namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Interface representing a menu radio item with text, icon, command, and command parameter.
/// </summary>
public interface IMenuRadioItem : IMenuItem
{
    /// <summary>
    /// Indicates whether the menu radio item is currently selected.
    /// </summary>
    bool IsChecked { get; }

    /// <summary>
    /// The group name of the menu radio item. The implementation of your radio item control
    /// needs to ensure that only one radio item in the same group can be checked at a time.
    /// </summary>
    string GroupName { get; }
}
