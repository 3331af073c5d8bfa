using Obvoto.WaveLink.Views.Resources.Properties;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

internal sealed partial class ObvotoDeviceClipguardAndIndicatorControl : PropertyBaseControl
{
    // Using a DependencyProperty as the backing store for IsClipguardOn.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty IsClipguardOnProperty = DependencyProperty.Register(nameof(IsClipguardOn), typeof(bool),
        typeof(ObvotoDeviceClipguardAndIndicatorControl), new PropertyMetadata(false));

    // Using a DependencyProperty as the backing store for ShowClipguardIndicator.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShowClipguardIndicatorProperty = DependencyProperty.Register(nameof(ShowClipguardIndicator), typeof(bool),
        typeof(ObvotoDeviceClipguardAndIndicatorControl), new PropertyMetadata(false));

    // Using a DependencyProperty as the backing store for IsClipguardIndicatorVisible. This enables animation, styling, binding, etc...
    public static readonly DependencyProperty IsClipguardIndicatorVisibleProperty = DependencyProperty.Register(nameof(IsClipguardIndicatorVisible), typeof(bool),
        typeof(ObvotoDeviceClipguardAndIndicatorControl), new PropertyMetadata(false));

    /// <summary>
    /// Panel whose three bool properties default to false, so before the page binds them the switch
    /// is off, the checkbox unchecked and the expander collapsed.
    /// </summary>
    public ObvotoDeviceClipguardAndIndicatorControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Bound TwoWay to the header switch, so toggling it writes back here and on to the hosting
    /// page.
    /// </summary>
    public bool IsClipguardOn
    {
        get => (bool)GetValue(IsClipguardOnProperty);
        set => SetValue(IsClipguardOnProperty, value);
    }

    /// <summary>
    /// Bound TwoWay to the checkbox inside the expander.
    /// </summary>
    public bool ShowClipguardIndicator
    {
        get => (bool)GetValue(ShowClipguardIndicatorProperty);
        set => SetValue(ShowClipguardIndicatorProperty, value);
    }

    /// <summary>
    /// Bound OneWay to the expander, so it only drives expansion; a user opening or closing the
    /// section does not write back.
    /// </summary>
    public bool IsClipguardIndicatorVisible
    {
        get => (bool)GetValue(IsClipguardIndicatorVisibleProperty);
        set => SetValue(IsClipguardIndicatorVisibleProperty, value);
    }
}
