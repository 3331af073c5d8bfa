/*
 * Code-behind for a resource dictionary that supplies status text for focus preset items and, when
 * a framing button is clicked, opens the flyout attached to the nearest enclosing
 * DeviceSettingsGroup just below that button.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Ui;
using Windows.Foundation;

namespace Obvoto.Studio.Ui;

public sealed partial class CameraSettingsTemplates : ResourceDictionary
{
   private const string FramingFlyoutGapResourceKey = "space-xs";
   private const double FlyoutPresenterBorderWidth = 2;

   public CameraSettingsTemplates()
   {
      InitializeComponent();
   }

   public static string FocusPresetItemStatus(bool isDirty)
   {
      // A saved preset gets empty text, so no status shows.
      return isDirty ? LocalizedString.Manager.Get("Main_DeviceSettings_CameraFocusPresetUnsaved") : string.Empty;
   }

   /// <summary>
   /// Read on each access; the cast throws if the resource is missing or not a double.
   /// </summary>
   private static double FramingFlyoutGap => (double)Application.Current.Resources[FramingFlyoutGapResourceKey];

   private void OnFramingFlyoutButtonClick(object sender, RoutedEventArgs e)
   {
      if (sender is not FrameworkElement button)
         return;

      DependencyObject? current = VisualTreeHelper.GetParent(button);
      // If no DeviceSettingsGroup encloses the button, nothing opens.
      while (current is not null)
      {
         if (current is DeviceSettingsGroup deviceSettingsGroup)
         {
            // Gets the button's bottom-left corner in the group's coordinates, so the flyout's top
            // sits one gap below the button.
            Point buttonPosition = button
               .TransformToVisual(deviceSettingsGroup)
               .TransformPoint(new Point(0, button.ActualHeight));

            FlyoutBase? flyout = FlyoutBase.GetAttachedFlyout(deviceSettingsGroup);
            if (flyout is Flyout { Content: FrameworkElement flyoutContent })
               flyoutContent.Width = Math.Max(deviceSettingsGroup.ActualWidth - FlyoutPresenterBorderWidth, 0);

            flyout?.ShowAt(deviceSettingsGroup, new FlyoutShowOptions
            {
               Placement = FlyoutPlacementMode.BottomEdgeAlignedRight,
               Position = new Point(deviceSettingsGroup.ActualWidth, buttonPosition.Y + FramingFlyoutGap),
            });
            return;
         }

         current = VisualTreeHelper.GetParent(current);
      }
   }
}
