/*
 * Picks the sidebar item template by matching the type of a navigation entry's context against a
 * fixed list of cases, returning one of the settable template properties. Camera capture devices
 * and prompter devices with actions get special variants that fall back to the base template when
 * unset.
 */
namespace Obvoto.Studio.Ui.Navigation;

using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.UI.Xaml;

/// <summary>
/// Template selector for the sidebar based on the navigation context of the sidebar item.
/// </summary>
internal class StudioNavigationTemplateSelector : SidebarTemplateSelector
{
    /// <summary>
    /// Also the fallback for camera capture devices when CameraDeviceItemTemplate is null.
    /// </summary>
    public DataTemplate CaptureDeviceItemTemplate { get; set; }

    /// <summary>
    /// Chosen only for capture contexts whose VideoDevice.Model.IsCameraDevice is true.
    /// </summary>
    public DataTemplate CameraDeviceItemTemplate { get; set; }

    public DataTemplate PrompterDeviceItemTemplate { get; set; }

    /// <summary>
    /// Chosen for prompter devices whose DeviceNavigationEntry has at least one action; a null
    /// value falls back to PrompterDeviceItemTemplate.
    /// </summary>
    public DataTemplate PrompterDeviceItemWithActionsTemplate { get; set; }

    public DataTemplate PrompterEditorItemTemplate { get; set; }

    public DataTemplate MockedCameraDeviceItemTemplate { get; set; }

    public DataTemplate MockedCaptureDeviceItemTemplate { get; set; }

    public DataTemplate MockedPrompterDeviceItemTemplate { get; set; }

    public DataTemplate ConnectDeviceItemTemplate { get; set; }

    public DataTemplate ShortcutsItemTemplate { get; set; }

    public DataTemplate MarketplaceLoginItemTemplate { get; set; }

    public DataTemplate MarketplaceLaunchItemTemplate { get; set; }

    /// <summary>
    /// Get sidebar item template based on navigation context.
    /// </summary>
    /// <param name="item">Sidebar item.</param>
    /// <returns>Sidebar item template.</returns>
    protected override DataTemplate SelectItemTemplate(SidebarItem item)
    {
        // Sidebar items that are not navigation entries get no template.
        if (item is not SidebarNavigationEntry entry)
        {
            return null;
        }

        // The camera arm must stay above the general capture arm, or every capture context would
        // match the general one first. A null VideoDevice or Model fails the property pattern and
        // falls through to the general arm. A null or unlisted context yields null. For example, a
        // prompter entry with two actions and no with-actions template set returns
        // PrompterDeviceItemTemplate.
        return entry.Context switch
        {
            ViewModels.Navigation.Contexts.CaptureDeviceNavigationContext { VideoDevice.Model.IsCameraDevice: true } => CameraDeviceItemTemplate ?? CaptureDeviceItemTemplate,
            ViewModels.Navigation.Contexts.CaptureDeviceNavigationContext => CaptureDeviceItemTemplate,
            ViewModels.Navigation.Contexts.MockedCaptureDeviceNavigationContext => MockedCaptureDeviceItemTemplate,
            ViewModels.Navigation.Contexts.MockedPrompterDeviceNavigationContext => MockedPrompterDeviceItemTemplate,
            ViewModels.Navigation.Contexts.MockedCameraDeviceNavigationContext => MockedCameraDeviceItemTemplate,
            Obvoto.Prompter.Navigation.Contexts.PrompterDeviceNavigationContext => entry is ViewModels.Navigation.DeviceNavigationEntry { Actions.Count: > 0 }
                ? (PrompterDeviceItemWithActionsTemplate ?? PrompterDeviceItemTemplate)
                : PrompterDeviceItemTemplate,
            Obvoto.Prompter.Navigation.Contexts.PrompterEditorNavigationContext => PrompterEditorItemTemplate,
            ViewModels.Navigation.Contexts.ConnectDeviceNavigationContext => ConnectDeviceItemTemplate,
            ViewModels.Navigation.Contexts.ShortcutsNavigationContext => ShortcutsItemTemplate,
            ViewModels.Navigation.Contexts.MarketplaceLoginNavigationContext => MarketplaceLoginItemTemplate,
            ViewModels.Navigation.Contexts.MarketplaceLaunchNavigationContext => MarketplaceLaunchItemTemplate,
            _ => null,
        };
    }
}
