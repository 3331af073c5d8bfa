/*
 * A WinUI user control that exposes an XLR Pro device view model as a dependency property, so a
 * host can set or bind it; the constructor builds the control's XAML-declared content.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources.Properties;

internal sealed partial class XLRProHeadphones1Control : UserControl
{
    /// <summary>
    /// The default is null, so the getter returns null until a host sets or binds a value.
    /// </summary>
    public static readonly DependencyProperty ObvotoDeviceXLRProViewModelProperty =
        DependencyProperty.Register(
            nameof(ObvotoDeviceXLRProViewModel), typeof(ObvotoDeviceXLRProViewModel), typeof(XLRProHeadphones1Control),
            new PropertyMetadata(default)
        );

    public ObvotoDeviceXLRProViewModel ObvotoDeviceXLRProViewModel
    {
        get => (ObvotoDeviceXLRProViewModel)GetValue(ObvotoDeviceXLRProViewModelProperty);
        set => SetValue(ObvotoDeviceXLRProViewModelProperty, value);
    }

    public XLRProHeadphones1Control()
    {
        // Builds the elements declared in the control's XAML; without this call the control has no
        // content.
        InitializeComponent();
    }
}
