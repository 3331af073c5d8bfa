/*
 * Chooses the data template for each item in the main navigation view. Items that are not
 * navigation entries, and entries that are not primary, are left to the base selector; primary
 * entries are matched by the runtime type of their context. Every specific template falls back to
 * a more general one when unset (null), ending at the base ItemTemplate.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui.Navigation;

/// <summary>
/// Template selector for the main navigation view. Only applies templates to primary items
/// (capture devices, prompter devices, prompter editor and other top-level entries).
/// </summary>
internal class StudioNavigationTemplateSelector : NavigationTemplateSelector
{
    public DataTemplate CaptureDeviceItemTemplate { get; set; }

    /// <summary>
    /// Used for capture contexts whose video device model reports a camera; when unset, the plain
    /// capture template is used instead.
    /// </summary>
    public DataTemplate CameraDeviceItemTemplate { get; set; }

    public DataTemplate PrompterDeviceItemTemplate { get; set; }

    /// <summary>
    /// Used for prompter entries that are device entries with at least one action; when unset, the
    /// plain prompter template is used.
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

    protected override DataTemplate SelectTemplateCore(object item)
    {
        // A non-entry object or an entry of any non-primary type skips all matching below and gets
        // the base class's own choice.
        if (item is not INavigationEntry entry || entry.Type != NavigationViewItemType.Primary)
        {
            return base.SelectTemplateCore(item);
        }

        // Arms are tried top to bottom, so each guarded arm must stay above the unguarded arm for
        // the same context type. For example, a capture context with a null VideoDevice makes the
        // null-conditional yield null, the camera pattern fails, and the next arm picks the
        // capture template.
        return entry.Context switch
        {
            // Video devices (cameras have distinct styling)
            CaptureDeviceNavigationContext ctx when ctx.VideoDevice?.Model is { IsCameraDevice: true } =>
                CameraDeviceItemTemplate ?? CaptureDeviceItemTemplate ?? base.ItemTemplate,
            CaptureDeviceNavigationContext =>
                CaptureDeviceItemTemplate ?? base.ItemTemplate,
            MockedCaptureDeviceNavigationContext =>
                MockedCaptureDeviceItemTemplate ?? base.ItemTemplate,
            MockedPrompterDeviceNavigationContext =>
                MockedPrompterDeviceItemTemplate ?? base.ItemTemplate,
            MockedCameraDeviceNavigationContext =>
                MockedCameraDeviceItemTemplate ?? base.ItemTemplate,
            // Prompter tablets (with or without actions)
            PrompterDeviceNavigationContext when entry is DeviceNavigationEntry { Actions.Count: > 0 } =>
                PrompterDeviceItemWithActionsTemplate ?? PrompterDeviceItemTemplate ?? base.ItemTemplate,
            PrompterDeviceNavigationContext =>
                PrompterDeviceItemTemplate ?? base.ItemTemplate,
            // Prompter editor
            PrompterEditorNavigationContext =>
                PrompterEditorItemTemplate ?? base.ItemTemplate,
            // Connect device
            ConnectDeviceNavigationContext =>
                ConnectDeviceItemTemplate ?? base.ItemTemplate,
            // Keyboard shortcuts
            ShortcutsNavigationContext =>
                ShortcutsItemTemplate ?? base.ItemTemplate,
            // Marketplace login
            MarketplaceLoginNavigationContext =>
                MarketplaceLoginItemTemplate ?? base.ItemTemplate,
            // Marketplace launch
            MarketplaceLaunchNavigationContext =>
                MarketplaceLaunchItemTemplate ?? base.ItemTemplate,
            _ => base.ItemTemplate
        };
    }

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        // The container plays no part in the choice; both overloads share one selection path.
        return SelectTemplateCore(item);
    }
}
