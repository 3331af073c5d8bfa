/*
 * Holds all of the control's state in dependency properties, so bindings and code read and write
 * the same values, with no logic beyond loading the markup. A static helper turns the warning flag
 * into one of two fixed paddings.
 */
using System;
using System.Collections.Generic;
using Obvoto.Studio.Common.Services.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Device-target dropdown. When the target device is not available it shows that device's name and image instead, and it can show a warning icon next to the list.
/// </summary>
internal sealed partial class ShortcutDeviceField : UserControl
{
    public static readonly DependencyProperty DevicesProperty = DependencyProperty.Register(nameof(Devices), typeof(IEnumerable<IDeviceControlSurface>), typeof(ShortcutDeviceField), new PropertyMetadata(default(IEnumerable<IDeviceControlSurface>)));

    /// <summary>
    /// Defaults to null, so nothing is selected until a value is set.
    /// </summary>
    public static readonly DependencyProperty SelectedDeviceProperty = DependencyProperty.Register(nameof(SelectedDevice), typeof(IDeviceControlSurface), typeof(ShortcutDeviceField), new PropertyMetadata(default(IDeviceControlSurface)));

    /// <summary>
    /// Defaults to true, so the device counts as available until this is set to false.
    /// </summary>
    public static readonly DependencyProperty IsTargetAvailableProperty = DependencyProperty.Register(nameof(IsTargetAvailable), typeof(bool), typeof(ShortcutDeviceField), new PropertyMetadata(true));

    /// <summary>
    /// Defaults to an empty string rather than null, so the non-nullable getter returns "" until a
    /// value is set.
    /// </summary>
    public static readonly DependencyProperty UnavailableDeviceNameProperty = DependencyProperty.Register(nameof(UnavailableDeviceName), typeof(string), typeof(ShortcutDeviceField), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty UnavailableDeviceImageUriProperty = DependencyProperty.Register(nameof(UnavailableDeviceImageUri), typeof(Uri), typeof(ShortcutDeviceField), new PropertyMetadata(default(Uri)));

    /// <summary>
    /// Defaults to false, so the narrower padding applies unless this is turned on.
    /// </summary>
    public static readonly DependencyProperty IsWarningVisibleProperty = DependencyProperty.Register(nameof(IsWarningVisible), typeof(bool), typeof(ShortcutDeviceField), new PropertyMetadata(false));

    /// <summary>
    /// Both paddings are static and shared by every instance; Thickness is a struct, so callers get
    /// their own copy.
    /// </summary>
    private static readonly Thickness _comboBoxPadding = new(12, 5, 0, 7);
    private static readonly Thickness _comboBoxPaddingWithWarning = new(12, 5, 24, 7);

    public ShortcutDeviceField() => InitializeComponent();

    public IEnumerable<IDeviceControlSurface>? Devices { get => (IEnumerable<IDeviceControlSurface>?)GetValue(DevicesProperty); set => SetValue(DevicesProperty, value); }

    public IDeviceControlSurface? SelectedDevice { get => (IDeviceControlSurface?)GetValue(SelectedDeviceProperty); set => SetValue(SelectedDeviceProperty, value); }

    public bool IsTargetAvailable { get => (bool)GetValue(IsTargetAvailableProperty); set => SetValue(IsTargetAvailableProperty, value); }

    public string UnavailableDeviceName { get => (string)GetValue(UnavailableDeviceNameProperty); set => SetValue(UnavailableDeviceNameProperty, value); }

    public Uri? UnavailableDeviceImageUri { get => (Uri?)GetValue(UnavailableDeviceImageUriProperty); set => SetValue(UnavailableDeviceImageUriProperty, value); }

    public bool IsWarningVisible { get => (bool)GetValue(IsWarningVisibleProperty); set => SetValue(IsWarningVisibleProperty, value); }

    /// <summary>
    /// Only the right edge changes, from 0 to 24 when the warning is visible; left 12, top 5 and
    /// bottom 7 stay the same.
    /// </summary>
    internal static Thickness ComboBoxPadding(bool isWarningVisible) => isWarningVisible ? _comboBoxPaddingWithWarning : _comboBoxPadding;
}
