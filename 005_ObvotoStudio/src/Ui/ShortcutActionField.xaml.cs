/*
 * A WinUI user control that holds five bindable values describing a shortcut's device action: the
 * list of choices, the selected action, whether the target is available, the name of an
 * unavailable action, and whether a warning shows. Each value is stored in a dependency property,
 * so data binding and styles can drive it. The code shown keeps the values independent and sets
 * none from another.
 */
using System.Collections.Generic;
using Obvoto.Studio.Common.Services.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

internal sealed partial class ShortcutActionField : UserControl
{
    public ShortcutActionField()
    {
        // Loads the control's XAML markup, so named elements exist only after this call.
        InitializeComponent();
    }

    /// <summary>
    /// Defaults to null, not an empty list, so readers must handle a missing list.
    /// </summary>
    public static readonly DependencyProperty ActionsProperty =
        DependencyProperty.Register(
            nameof(Actions),
            typeof(IEnumerable<DeviceAction>),
            typeof(ShortcutActionField),
            new PropertyMetadata(null)
        );

    public IEnumerable<DeviceAction> Actions
    {
        get => (IEnumerable<DeviceAction>)GetValue(ActionsProperty);
        // Bindings call SetValue directly and skip this setter, so logic placed here would not
        // always run.
        set => SetValue(ActionsProperty, value);
    }

    public static readonly DependencyProperty SelectedActionProperty =
        DependencyProperty.Register(
            nameof(SelectedAction),
            typeof(DeviceAction),
            typeof(ShortcutActionField),
            new PropertyMetadata(null)
        );

    public DeviceAction SelectedAction
    {
        get => (DeviceAction)GetValue(SelectedActionProperty);
        set => SetValue(SelectedActionProperty, value);
    }

    /// <summary>
    /// Defaults to true, so the target counts as available until a value is set.
    /// </summary>
    public static readonly DependencyProperty IsTargetAvailableProperty =
        DependencyProperty.Register(
            nameof(IsTargetAvailable),
            typeof(bool),
            typeof(ShortcutActionField),
            new PropertyMetadata(true)
        );

    public bool IsTargetAvailable
    {
        get => (bool)GetValue(IsTargetAvailableProperty);
        set => SetValue(IsTargetAvailableProperty, value);
    }

    /// <summary>
    /// Defaults to an empty string rather than null.
    /// </summary>
    public static readonly DependencyProperty UnavailableActionNameProperty =
        DependencyProperty.Register(
            nameof(UnavailableActionName),
            typeof(string),
            typeof(ShortcutActionField),
            new PropertyMetadata(string.Empty)
        );

    public string UnavailableActionName
    {
        get => (string)GetValue(UnavailableActionNameProperty);
        set => SetValue(UnavailableActionNameProperty, value);
    }

    /// <summary>
    /// Defaults to false, so no warning shows until it is set.
    /// </summary>
    public static readonly DependencyProperty IsWarningVisibleProperty =
        DependencyProperty.Register(
            nameof(IsWarningVisible),
            typeof(bool),
            typeof(ShortcutActionField),
            new PropertyMetadata(false)
        );

    public bool IsWarningVisible
    {
        get => (bool)GetValue(IsWarningVisibleProperty);
        set => SetValue(IsWarningVisibleProperty, value);
    }
}
