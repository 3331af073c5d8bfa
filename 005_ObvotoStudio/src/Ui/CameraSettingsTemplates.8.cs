namespace Obvoto.Studio.Ui;

using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Ui;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Graphics.Display;

/// <summary>
/// Camera Settings Templates class. Resource dictionary used to provide DataTemplates for the Camera Settings
/// </summary>
public sealed partial class CameraSettingsTemplates : ResourceDictionary
{
    private const string FramingFlyoutGapResourceKey = "space-xs";
    private const double FlyoutPresenterBorderWidth = 2d;

    public CameraSettingsTemplates()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns the status text for a focus preset, shown when it has unsaved changes.
    /// </summary>
    public static string FocusPresetItemStatus(bool isDirty)
        => isDirty
            ? LocalizedString.Manager.Get("Main_DeviceSettings_CameraFocusPresetUnsaved")
            : string.Empty;

    /// <summary>
    /// The cast throws if the resource is missing or is not a double.
    /// </summary>
    private static double FramingFlyoutGap
        => (double)Application.Current.Resources[FramingFlyoutGapResourceKey];
}
partial class CameraSettingsTemplates
{
    /// <summary>
    /// Aligns the shared framing panel with the active button's bottom edge and matches the device settings width.
    /// </summary>
    private void OnFramingFlyoutButtonClick(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement button)
        {
            return;
        }

        // Walks up the visual tree until a DeviceSettingsGroup is found; if none is found, nothing
        // is shown.
        DependencyObject? parent = VisualTreeHelper.GetParent(button);
        while (parent is not null)
        {
            if (parent is DeviceSettingsGroup group)
            {
                // Maps the button's bottom-left corner into the group's coordinates, so the
                // panel's vertical position stays correct wherever the button sits inside the
                // group.
                Point buttonBottom = button
                    .TransformToVisual(group)
                    .TransformPoint(new Point(0, button.ActualHeight));
                FlyoutBase? flyout = FlyoutBase.GetAttachedFlyout(group);
                if (flyout is Flyout { Content: FrameworkElement content })
                {
                    // Subtracting the presenter border keeps the content plus border within the
                    // group's width; e.g. a 400 wide group gives 398 content. Math.Max stops a
                    // group narrower than the border from yielding a negative width.
                    content.Width = Math.Max(group.ActualWidth - FlyoutPresenterBorderWidth, 0);
                }

                flyout?.ShowAt(
                    group,
                    new FlyoutShowOptions
                    {
                        Placement = FlyoutPlacementMode.BottomEdgeAlignedRight,
                        Position = new Point(group.ActualWidth, buttonBottom.Y + FramingFlyoutGap)
                    });
                return;
            }

            parent = VisualTreeHelper.GetParent(parent);
        }
    }
}
