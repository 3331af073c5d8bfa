using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Views.Devices.Modes;
using Obvoto.Studio.Common.Ui.Controls;
using Obvoto.Prompter.Views.Content;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
/// Shared layout for a prompter device: header with device image and name, a settings
/// pane with script and chat tabs, the mirrored preview and the content mode selector.
/// Hosts can supply extra header content and an overlay for the mirrored preview.
/// </summary>
internal sealed partial class PrompterDeviceLayout : UserControl
{
    /// <summary>
    /// Registered with a null default, so until a host sets ViewModel, the x:Bind paths in the
    /// layout that go through ViewModel have no source to read.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(BasePrompterViewModel), typeof(PrompterDeviceLayout), new PropertyMetadata(default(BasePrompterViewModel)));

    public BasePrompterViewModel ViewModel
    {
        get => (BasePrompterViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    // Optional content shown below the device name in the header; hidden when null.
    public static readonly DependencyProperty HeaderActionContentProperty = DependencyProperty.Register(nameof(HeaderActionContent), typeof(object), typeof(PrompterDeviceLayout), new PropertyMetadata(null));

    /// <summary>
    /// The layout binds this OneWay, so swapping it at runtime updates the header. A null value
    /// collapses its presenter through NullToCollapsedConverter.
    /// </summary>
    public object? HeaderActionContent
    {
        get => GetValue(HeaderActionContentProperty);
        set => SetValue(HeaderActionContentProperty, value);
    }

    // Optional content overlaid on top of the mirrored preview; hidden when null.
    public static readonly DependencyProperty MirrorOverlayContentProperty = DependencyProperty.Register(nameof(MirrorOverlayContent), typeof(object), typeof(PrompterDeviceLayout), new PropertyMetadata(null));

    /// <summary>
    /// When non-null, this sits in the same grid column as the mirror control and is declared after
    /// it, so it draws above the preview.
    /// </summary>
    public object? MirrorOverlayContent
    {
        get => GetValue(MirrorOverlayContentProperty);
        set => SetValue(MirrorOverlayContentProperty, value);
    }

    // Exposes the mirror panel to hosting controls.
    internal Microsoft.UI.Xaml.Controls.Grid MirrorPanelHost => MirrorPanel;

    /// <summary>
    /// InitializeComponent must run first, since it creates the named parts such as MirrorPanel
    /// that MirrorPanelHost returns.
    /// </summary>
    public PrompterDeviceLayout()
    {
        this.InitializeComponent();
    }
}
