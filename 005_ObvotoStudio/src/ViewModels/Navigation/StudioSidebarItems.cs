/*
 * Declares the Devices and Tools sidebar groups, each with dynamic items. Devices and its items
 * cannot be hidden, while Tools and its items can. Section headers map to resource keys by adding
 * a fixed prefix.
 */
using Obvoto.BaseClasses.Core.Sidebar;

namespace Obvoto.Studio.ViewModels.Navigation;

internal static class StudioSidebarItems
{
    public const string Devices = "Devices";
    public const string Tools = "Tools";

    public static string HeaderResourceKey(string sectionId) => "StudioNavigationCategory_" + sectionId;

    public static SidebarLayoutDefinition Definition { get; } = new(
    [
        new(Devices, IsHideable: false) { DynamicItems = new SidebarDynamicItemsDefinition(IsHideable: false) },
        new(Tools, IsHideable: true) { DynamicItems = new SidebarDynamicItemsDefinition(IsHideable: true) }
    ]);
}
