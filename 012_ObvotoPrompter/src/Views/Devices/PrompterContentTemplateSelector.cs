using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
/// This selector returns content templates for the prompter pane depending on
/// the status of the prompter device.
/// </summary>
internal sealed class PrompterContentTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// The template used when the device is discovered and initialized fully as a
    /// DisplayLink device.
    /// </summary>
    public DataTemplate DeviceTemplate { get; set; }

    /// <summary>
    /// The template used while waiting for a display, for example
    /// the template that shows when the display is disconnected.
    /// </summary>
    public DataTemplate AwaitingDisplayTemplate { get; set; }

    /// <summary>
    /// Maps the prompter view model's device status to one of three templates. A status with no
    /// explicit case falls through to the full device template.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item)
    {
        // Items that are not a prompter view model get the base selector's result instead of a
        // device template.
        if (item is not ObvotoPrompterViewModel prompterViewModel)
        {
            return base.SelectTemplateCore(item);
        }

        DataTemplate template;

        switch (prompterViewModel.Status)
        {
            case PrompterDeviceStatus.MissingDisplayLink:
                template = this.DisplayLinkInstallTemplate;
                break;

            // Both waiting for a display and a disconnected display share the awaiting template,
            // so the pane looks the same in either state.
            case PrompterDeviceStatus.WaitingForDisplay:
            case PrompterDeviceStatus.DisplayDisconnected:
                template = this.AwaitingDisplayTemplate;
                break;

            default:
                template = this.DeviceTemplate;
                break;
        }

        return template;
    }

    public DataTemplate DisplayLinkInstallTemplate { get; set; }

    /// <summary>
    /// The container overload forwards to the item-only overload, so selection never depends on the
    /// hosting container.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        return SelectTemplateCore(item);
    }
}
