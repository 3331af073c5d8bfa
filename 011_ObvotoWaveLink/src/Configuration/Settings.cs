using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace Obvoto.WaveLink.Configuration
{
    /// <summary>
    ///     Contains the settings definitions.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        ///     Setting category for the network direct-access settings.
        /// </summary>
        public const string NetworkCategory = "Network";

        /// <summary>
        ///     Log level of the application.
        /// </summary>
        public static Setting<LogLevel> LogLevel => CommonSettings.LogLevel;

        /// <summary>
        ///     Override for the current language, disregarding the system language.
        ///     Use <c>CultureInfo.GetName(CultureInfo.CurrentCulture.LCID);</c> to set this to the current language.
        /// </summary>
        public static Setting<string> LanguageOverride => CommonSettings.LanguageOverride;

        /// <summary>
        ///     Theme selection (Auto, Dark, Light).
        /// </summary>
        public static Setting<ThemePreference> Theme => CommonUiSettings.Theme;

        /// <summary>
        ///     Whether the SW should ask for updates automatically or not.
        /// </summary>
        public static Setting<UpdateMode> UpdateMode => CommonSettings.UpdateMode;

        #region Wave Link

        /// <summary>
        /// These forward to the shared app-logic settings, so both names read and write one stored
        /// value keyed by input id.
        /// </summary>
        public static Setting<Dictionary<string, InputSettings>> InputSettings => AppLogicSettings.InputSettings;

        /// <summary>
        /// Keyed by mix id; the same stored value as the app-logic setting.
        /// </summary>
        public static Setting<Dictionary<string, MixSettings>> MixSettings  => AppLogicSettings.MixSettings;

        /// <summary>
        /// Defaults to true, so WebSocket origins are limited unless the user turns it off in the
        /// network category.
        /// </summary>
        public static Setting<bool> LimitWebSocketOrigin { get; } = new(NetworkCategory, nameof(LimitWebSocketOrigin), true);
        #endregion
    }
}
