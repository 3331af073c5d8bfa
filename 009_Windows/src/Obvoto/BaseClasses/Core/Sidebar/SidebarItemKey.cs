namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>Identifies one arrangeable sidebar entry: the group it belongs to and its id.</summary>
public readonly record struct SidebarItemKey(string Group, string Key);
