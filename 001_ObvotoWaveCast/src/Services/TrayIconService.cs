/*
 * Builds the tray icon configuration from a fixed icon ID and icon paths; the light and dark paths
 * point to the same file, so the icon does not change with the theme.
 */
using Obvoto.BaseClasses.WinUI;

using System;

namespace Obvoto.WaveCast.Services
{
    public static class TrayIconService
    {
        #region Consts and Statics

        static readonly Guid _trayIconId = new Guid("C872BAD5-0F65-4B05-B597-8681F581AA23");
        static readonly string _lightModeIconPath = "ms-appx:///Assets/SysTray/TrayIcon.ico";
        static readonly string _darkModeIconPath = "ms-appx:///Assets/SysTray/TrayIcon.ico";

        #endregion

        #region Public methods
        public static TrayIconConfiguration GetConfig() => new TrayIconConfiguration(_lightModeIconPath, _darkModeIconPath, _trayIconId);
        #endregion
    }
}
