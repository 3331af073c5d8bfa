using Obvoto.BaseClasses.WinUI.Localization;
using System;
using System.Globalization;
using System.Linq;

namespace Obvoto.WaveLink.ViewModels.Obs
{
    /// <summary>
    /// Internal formatting helpers for OBS page view models.
    /// </summary>
    internal static class ObsFormatHelpers
    {
        /// <summary>
        /// Formats a date as a localized "Last updated" string, naming today and yesterday relatively
        /// and using the full date otherwise.
        /// </summary>
        /// <param name="timestamp">The timestamp to format.</param>
        /// <param name="localization">The localization manager for relative-date strings.</param>
        /// <param name="timeProvider">Optional time provider; defaults to system clock.</param>
        internal static string FormatRelativeDate(this DateTimeOffset timestamp, ILocalizationManager localization, TimeProvider? timeProvider = null)
        {
            // The clock can be injected so tests can fix "now"; the default is the system local
            // time.
            var now = (timeProvider ?? TimeProvider.System).GetLocalNow();
            var local = timestamp.LocalDateTime;

            var timePart = local.ToString("t", CultureInfo.CurrentCulture);

            if (local.Date == now.Date)
            {
                return string.Format(localization.Get("Obs_DateFormat_TodayAt"), timePart);
            }

            // Compares calendar dates only, so a timestamp just before midnight counts as
            // yesterday however few minutes ago it was.
            if (local.Date == now.Date.AddDays(-1))
            {
                return string.Format(localization.Get("Obs_DateFormat_YesterdayAt"), timePart);
            }

            var datePart = local.ToString("d", CultureInfo.CurrentCulture);
            return string.Format(localization.Get("Obs_DateFormat_Full"), datePart, timePart);
        }

        /// <summary>
        /// Formats a balance value (0.0–1.0) as a localized center, left or right percentage string.
        /// </summary>
        internal static string FormatBalance(double balance, ILocalizationManager loc)
        {
            // Absorbs floating-point noise so values within 0.001 of 0.5 read as center.
            const double epsilon = 0.001;

            if (Math.Abs(balance - 0.5) < epsilon)
            {
                return loc.Get("Obs_Balance_Center");
            }

            if (balance < 0.5)
            {
                // Half of the range maps to 100 percent, so the distance from center is doubled;
                // 0.25 gives (0.5 - 0.25) * 200 = 50 left, and 0.0 gives 100.
                var percentage = (int)Math.Round((0.5 - balance) * 200);
                return string.Format(loc.Get("Obs_Balance_Left"), percentage);
            }

            var rightPercentage = (int)Math.Round((balance - 0.5) * 200);
            return string.Format(loc.Get("Obs_Balance_Right"), rightPercentage);
        }

        /// <summary>
        /// Formats a decibel value with one decimal place, or the localized silence text for a zero multiplier or non-finite value.
        /// </summary>
        internal static string FormatDb(double db, double? mul, ILocalizationManager loc)
        {
            // A known multiplier of zero or below, or an infinite or NaN dB value, is shown as
            // silence; a null multiplier leaves the dB value to decide.
            if ((mul is not null and <= 0.0) || !double.IsFinite(db))
            {
                return loc.Get("Obs_Volume_Silent");
            }
            return string.Format(loc.Get("Obs_Unit_Decibels"), db.ToString("0.0", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Maps an OBS monitor type identifier to a localized display label.
        /// </summary>
        internal static string FormatMonitorType(string? monitorType, ILocalizationManager loc)
        {
            return monitorType switch
            {
                "OBS_MONITORING_TYPE_NONE" => loc.Get("Obs_MonitorType_None"),
                "OBS_MONITORING_TYPE_MONITOR_ONLY" => loc.Get("Obs_MonitorType_MonitorOnly"),
                "OBS_MONITORING_TYPE_MONITOR_AND_OUTPUT" => loc.Get("Obs_MonitorType_MonitorAndOutput"),
                _ => monitorType ?? loc.Get("Obs_MonitorType_Unknown")
            };
        }

        /// <summary>
        /// Formats active OBS track numbers as a comma-separated list, or "None" if no tracks are given.
        /// </summary>
        internal static string FormatTracks(System.Collections.Generic.Dictionary<string, bool>? tracks, ILocalizationManager loc)
        {
            if (tracks is null)
            {
                return loc.Get("Obs_Tracks_None");
            }

            // An empty dictionary, or one with no true value, yields an empty string rather than
            // the None text.
            var activeTracks = tracks.Where(kvp => kvp.Value).Select(kvp => kvp.Key);
            return string.Join(", ", activeTracks);
        }

        /// <summary>
        /// Formats the audio device name for display, falling back to the device ID or "None".
        /// </summary>
        internal static string FormatDeviceName(string? deviceName, string? deviceId, ILocalizationManager loc)
        {
            // An empty name is still used as it is; only null falls through to the ID.
            return deviceName ?? deviceId ?? loc.Get("Obs_Device_None");
        }
    }
}
