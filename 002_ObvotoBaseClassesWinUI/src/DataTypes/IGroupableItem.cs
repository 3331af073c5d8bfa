namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>
/// An item of a grouped list: items with the same <see cref="GroupName"/> form one group.
/// </summary>
public interface IGroupableItem
{
    string GroupName { get; }
}
