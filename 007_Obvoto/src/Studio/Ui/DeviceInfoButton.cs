/*
 * A button control with two dependency properties that XAML can bind, style or animate: a flag
 * that defaults to false and a UI element that defaults to null. The property accessors below read
 * and write only through GetValue and SetValue, so code and bindings always see the same stored
 * value.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

public sealed partial class DeviceInfoButton : global::Microsoft.UI.Xaml.Controls.Button
{
    /// <summary>
    /// The default of false means an unset read returns false, so the bool cast in the getter is
    /// always safe.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsUpdateAvailableProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "IsUpdateAvailable",
            typeof(bool),
            typeof(DeviceInfoButton),
            new Microsoft.UI.Xaml.PropertyMetadata(false));

    /// <summary>
    /// With a null default, FlyoutContent reads null until a value is assigned.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty FlyoutContentProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "FlyoutContent",
            typeof(global::Microsoft.UI.Xaml.UIElement),
            typeof(DeviceInfoButton),
            new Microsoft.UI.Xaml.PropertyMetadata(null));

    public DeviceInfoButton()
    {
        // Loads the XAML markup that belongs with this partial class.
        this.InitializeComponent();
    }

    public bool IsUpdateAvailable
    {
        get
        {
            return (bool)this.GetValue(IsUpdateAvailableProperty);
        }

        set
        {
            this.SetValue(IsUpdateAvailableProperty, value);
        }
    }

    public global::Microsoft.UI.Xaml.UIElement FlyoutContent
    {
        get
        {
            return (global::Microsoft.UI.Xaml.UIElement)this.GetValue(FlyoutContentProperty);
        }

        set
        {
            this.SetValue(FlyoutContentProperty, value);
        }
    }
}
