/*
 * Keeps one prompter's window placement. Floating mode is stored as a display id, a size and a
 * top-left position relative to that display's monitor origin. Notch mode is stored as width,
 * height and position percentages. Each field is loaded from settings scoped by the serial number
 * when the service is built. Update methods change the in-memory values and throttle
 * SaveWindowState through a dispatcher timer, and Dispose stops that timer and saves directly. The
 * Get methods turn the stored values back into absolute screen coordinates or a notch size,
 * falling back to the primary display when a display id matches no current display area.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.HiDpi;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Configuration.GlobalDefinitions;
using Obvoto.Prompter.Datatypes.Devices;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Windowing;

namespace Obvoto.Prompter.Services
{
   /// <summary>
   /// Persists and resolves placement for both prompter window modes.
   /// Floating is stored as a top-left position relative to the origin of its display, and notch is stored as percentages of the
   /// horizontal and vertical space left on the monitor next to the notch.
   /// </summary>
   internal sealed class PrompterWindowPlacementService(string serialNumber, IDisplayAreaService displayAreaService, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, ILogger<PrompterWindowPlacementService> logger, Func<DisplayAreaInfo, double>? displayScaleProvider = null) : IPrompterWindowPlacementService, IDisposable
   {
      #region Constants and fields

      /// <summary>
      /// Delay handed to the timer's Throttle call, so a burst of updates during a drag or resize
      /// can be written together rather than once per change.
      /// </summary>
      private static readonly TimeSpan _saveDelay = TimeSpan.FromMilliseconds(500);

      private readonly IDispatcherQueueTimerWrapper _saveTimer = dispatcher.CreateTimer();
      /// <summary>
      /// When no provider is passed, as in the factory below, scale comes from the monitor's
      /// effective DPI via GetDisplayScale.
      /// </summary>
      private readonly Func<DisplayAreaInfo, double> _displayScaleProvider = displayScaleProvider ?? GetDisplayScale;

      private bool _isDisposed;

      /// <summary>
      /// Stored floating position is relative to this display, so the id and position must be read
      /// and written together to mean anything.
      /// </summary>
      private string? _floatingDisplayId = settingsService.Get<string?>(Settings.FloatingDisplayId.WithScope(serialNumber));
      private Size _floatingSize = settingsService.Get<Size>(Settings.FloatingWindowSize.WithScope(serialNumber));
      private Point _floatingPosition = settingsService.Get<Point>(Settings.FloatingWindowPosition.WithScope(serialNumber));
      /// <summary>
      /// The position percents are used as loaded; clamping to 0–100 happens only in
      /// UpdateNotchPlacement.
      /// </summary>
      private double _notchHorizontalPositionPercent = settingsService.Get<double>(Settings.NotchHorizontalPositionPercent.WithScope(serialNumber));
      private double _notchTopOffsetPercent = settingsService.Get<double>(Settings.NotchTopOffsetPercent.WithScope(serialNumber));
      /// <summary>
      /// Width and height are clamped on load as well as on update, so an out-of-range stored value
      /// never reaches the notch math.
      /// </summary>
      private double _notchWidthPercent = WindowStateDefinitions.ClampNotchWidthPercent(settingsService.Get<double>(Settings.NotchWidthPercent.WithScope(serialNumber)));
      private double _notchHeightPercent = WindowStateDefinitions.ClampNotchHeightPercent(settingsService.Get<double>(Settings.NotchHeightPercent.WithScope(serialNumber)));
      #endregion

      #region Properties

      /// <inheritdoc/>
      public Size FloatingSize => _floatingSize;

      /// <inheritdoc/>
      public double NotchHorizontalPositionPercent => _notchHorizontalPositionPercent;

      /// <inheritdoc/>
      public double NotchTopOffsetPercent => _notchTopOffsetPercent;

      /// <inheritdoc/>
      public double NotchWidthPercent => _notchWidthPercent;

      /// <inheritdoc/>
      public double NotchHeightPercent => _notchHeightPercent;
      #endregion

      #region Methods

      /// <inheritdoc/>
      public Point GetFloatingAbsolutePosition()
      {
         // With no matching key, FirstOrDefault returns the default pair, whose Value is null,
         // which sends control into the primary-display fallback below.
         DisplayAreaInfo? displayArea = string.IsNullOrWhiteSpace(_floatingDisplayId)? null: displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == _floatingDisplayId).Value;
         if (displayArea is null)
         {
            displayArea = displayAreaService.PrimaryDisplay;
            logger.LogWarning("Failed to find display area for floating window. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}", _floatingDisplayId);
            // Reset so the next save writes a clean primary-display entity instead of the stale one.
            settingsService.Set(Settings.FloatingWindowPosition.WithScope(serialNumber), Settings.FloatingWindowPosition.WithScope(serialNumber).DefaultValue);
            // Both the stored setting and the field take the primary's id, so later saves and
            // lookups stay on the display actually used.
            settingsService.Set(Settings.FloatingDisplayId.WithScope(serialNumber), displayArea.DisplayDeviceId);
            _floatingDisplayId = displayArea.DisplayDeviceId;
         }

         // Adds the monitor origin back. For example, a monitor at (1920, 0) and a stored offset
         // of (100, 50) give (2020, 50).
         return new Point(displayArea.MonitorBounds.X + _floatingPosition.X, displayArea.MonitorBounds.Y + _floatingPosition.Y);
      }

      /// <inheritdoc/>
      public Point GetFixedAbsolutePosition(string displayDeviceId, PrompterWindowMode mode)
      {
         DisplayAreaInfo? displayArea = string.IsNullOrWhiteSpace(displayDeviceId) ? null : displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value;
         if (displayArea is null)
         {
            // Unlike the floating path, only the fixed display id setting is rewritten here, and
            // no field changes.
            displayArea = displayAreaService.PrimaryDisplay;
            logger.LogWarning("Failed to find display area for notch/display window. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}", displayDeviceId);
            // Reset so the next save writes a clean primary-display entity instead of the stale one.
            settingsService.Set(Settings.FixedDisplayId.WithScope(serialNumber), displayArea.DisplayDeviceId);
         }

         Rect monitorBounds = displayArea.MonitorBounds;
         // Any mode other than Notch is placed at the monitor's top-left corner.
         Point position = new(monitorBounds.Left, monitorBounds.Top);

         if (mode is PrompterWindowMode.Notch)
         {
            Rect anchorBounds = monitorBounds;
            double notchWidth = anchorBounds.Width * (_notchWidthPercent / 100d);
            double notchHeight = anchorBounds.Height * (_notchHeightPercent / 100d);
            // Travel is the room left beside the notch, so 0% puts it at the left or top edge and
            // 100% puts it flush against the right or bottom edge.
            double horizontalTravel = anchorBounds.Width - notchWidth;
            double verticalTravel = anchorBounds.Height - notchHeight;

            // Example: a 2000×1000 monitor with 20% width and 10% height gives a 400×100 notch. At
            // 50% horizontal the left edge is 800 px right of the monitor's left, and at 0% top
            // offset it sits at the monitor's top.
            position = new Point(anchorBounds.Left + horizontalTravel * (_notchHorizontalPositionPercent / 100d), anchorBounds.Top + verticalTravel * (_notchTopOffsetPercent / 100d));
         }

         return position;
      }

      /// <inheritdoc/>
      public Size GetNotchSize(string displayDeviceId)
      {
         DisplayAreaInfo displayArea = ResolveDisplayAreaOrPrimary(displayDeviceId);
         double scale = _displayScaleProvider(displayArea);
         // Example: a 3000 px wide monitor at 20% gives 600, and a scale of 1.5 turns that into
         // 400.
         double logicalWidth = displayArea.MonitorBounds.Width * (_notchWidthPercent / 100d) / scale;
         double logicalHeight = displayArea.MonitorBounds.Height * (_notchHeightPercent / 100d) / scale;

         return new Size(logicalWidth, logicalHeight);
      }

      /// <summary>
      /// Look up the DisplayAreaInfo for displayDeviceId, or fall back to the primary display silently when the id is empty or stale. Used
      /// by read-only size/scale queries that must work even before the user has explicitly selected a display.
      /// </summary>
      private DisplayAreaInfo ResolveDisplayAreaOrPrimary(string displayDeviceId)
      {
         // Same lookup as the other methods, but with no logging or settings writes.
         DisplayAreaInfo? displayArea = string.IsNullOrWhiteSpace(displayDeviceId)? null : displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value;

         return displayArea ?? displayAreaService.PrimaryDisplay;
      }

      private static double GetDisplayScale(DisplayAreaInfo displayAreaInfo)
      {
         // The monitor handle is obtained from the WinUI display id, and only the horizontal
         // effective DPI is used.
         HRESULT result = Native.GetDpiForMonitor((HMONITOR)Win32Interop.GetMonitorFromDisplayId(displayAreaInfo.DisplayId), MONITOR_DPI_TYPE.MDT_EFFECTIVE_DPI, out uint dpiX, out _);
         // 96 DPI is the 100% baseline, so 144 DPI gives 1.5. A failed call or a zero DPI falls
         // back to 1 so the division in GetNotchSize stays finite.
         return result.Succeeded && dpiX > 0 ? dpiX / 96d : 1d;
      }

      /// <inheritdoc/>
      public void UpdateFloatingState(Windows.Foundation.Size size, Windows.Foundation.Point absolutePosition, string displayDeviceId)
      {
         _floatingSize = size;
         // Set before the conversion below, because ToRelativePosition may overwrite this id with
         // the primary's when the given id is unknown.
         _floatingDisplayId = displayDeviceId;

         // The incoming position is in screen coordinates and must be made display-relative before
         // it is stored.
         _floatingPosition = ToRelativePosition(absolutePosition, displayDeviceId);
         _saveTimer.Throttle(SaveWindowState, _saveDelay);
      }

      /// <inheritdoc/>
      public void UpdateNotchHeightPercent(double heightPercent)
      {
         // Clamped with the same rule used on load, so stored and in-memory values agree.
         _notchHeightPercent = WindowStateDefinitions.ClampNotchHeightPercent(heightPercent);
         _saveTimer.Throttle(SaveWindowState, _saveDelay);
      }

      /// <inheritdoc/>
      public void UpdateNotchWidthPercent(double widthPercent)
      {
         _notchWidthPercent = WindowStateDefinitions.ClampNotchWidthPercent(widthPercent);
         _saveTimer.Throttle(SaveWindowState, _saveDelay);
      }

      /// <inheritdoc/>
      public void UpdateNotchPlacement(double horizontalPositionPercent, double topOffsetPercent)
      {
         // Keeping both percents within 0–100 keeps the notch inside the travel computed in
         // GetFixedAbsolutePosition.
         _notchHorizontalPositionPercent = Math.Clamp(horizontalPositionPercent, 0d, 100d);
         _notchTopOffsetPercent = Math.Clamp(topOffsetPercent, 0d, 100d);
         _saveTimer.Throttle(SaveWindowState, _saveDelay);
      }

      /// <inheritdoc/>
      public void SaveWindowState()
      {
         // Writes all seven values on every call, whichever one changed, so a single throttled
         // save covers any mix of updates.
         settingsService.Set(Settings.FloatingDisplayId.WithScope(serialNumber), _floatingDisplayId);
         settingsService.Set(Settings.FloatingWindowSize.WithScope(serialNumber), _floatingSize);
         settingsService.Set(Settings.FloatingWindowPosition.WithScope(serialNumber), _floatingPosition);

         settingsService.Set(Settings.NotchHorizontalPositionPercent.WithScope(serialNumber), _notchHorizontalPositionPercent);
         settingsService.Set(Settings.NotchTopOffsetPercent.WithScope(serialNumber), _notchTopOffsetPercent);
         settingsService.Set(Settings.NotchWidthPercent.WithScope(serialNumber), _notchWidthPercent);
         settingsService.Set(Settings.NotchHeightPercent.WithScope(serialNumber), _notchHeightPercent);
      }

      /// <summary>
      /// Converts an absolute position to a position relative to the origin of the display's monitor bounds.
      /// Falls back to primary display when displayDeviceId is empty or unknown.
      /// </summary>
      private Point ToRelativePosition(Point position, string displayDeviceId)
      {
         // Unknown or blank ids fall back to the primary display and reset the stored floating
         // entry, as in GetFloatingAbsolutePosition.
         DisplayAreaInfo? displayArea = string.IsNullOrWhiteSpace(displayDeviceId) ? null : displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value;
         if (displayArea is null)
         {
            displayArea = displayAreaService.PrimaryDisplay;
            logger.LogWarning("Failed to find display area for relative window position. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}", displayDeviceId);
            // Reset so the next save writes a clean primary-display entity instead of the stale one.
            settingsService.Set(Settings.FloatingWindowPosition.WithScope(serialNumber), Settings.FloatingWindowPosition.WithScope(serialNumber).DefaultValue);
            settingsService.Set(Settings.FloatingDisplayId.WithScope(serialNumber), displayArea.DisplayDeviceId);
            _floatingDisplayId = displayArea.DisplayDeviceId;
         }

         // Inverse of the addition in GetFloatingAbsolutePosition. For example, (2020, 50) on a
         // monitor at (1920, 0) becomes (100, 50).
         return new Point(position.X - displayArea.MonitorBounds.X, position.Y - displayArea.MonitorBounds.Y);
      }
      #endregion

      #region IDisposable implementation

      public void Dispose()
      {
         // A repeated Dispose returns here, so the final save happens only once.
         if (_isDisposed)
         {
            return;
         }

         if (_saveTimer.IsRunning)
         {
            // Stopping the pending throttled save first leaves the direct save below as the last
            // write.
            _saveTimer.Stop();
         }

         // Flushes any changes made since the last throttled save so they are not lost when the
         // service goes away.
         SaveWindowState();
         _isDisposed = true;
      }
      #endregion
   }

   /// <summary>
   /// Factory which instantiates a <see cref="PrompterWindowPlacementService"/> bound to a specific prompter's serial number. Holds the
   /// shared dependencies (display area, dispatcher, settings, logger) so callers just supply the per-device key.
   /// </summary>
   internal sealed class PrompterWindowPlacementServiceFactory(IDisplayAreaService displayAreaService, IDispatcherQueueWrapper dispatcherQueueWrapper, ISettingsService settingsService, ILoggerFactory loggerFactory) : IPrompterWindowPlacementServiceFactory
   {
      /// <inheritdoc/>
      public IPrompterWindowPlacementService Create(string serialNumber) => new PrompterWindowPlacementService(serialNumber, displayAreaService, dispatcherQueueWrapper, settingsService, loggerFactory.CreateLogger<PrompterWindowPlacementService>());
   }
}
