/*
 * Describes matching rules read from JSON and applied to audio devices and installed apps, along
 * with built-in default rule sets. A Catalog holds four lists of names and regex patterns, and
 * each IsMatch overload returns true if any one list matches. PatternInfo carries a regex with its
 * options written as enum names. Suggestions keeps fixed software and hardware name sets, builds
 * DefaultSoftware and DefaultHardware from them, and exposes a Software and a Hardware catalog for
 * deserialized data.
 */
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.WaveLink.AppLogic.Models;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog
{
    public record Catalog
    {
        /// <summary>
        /// Each list starts empty, so a key missing from the JSON leaves an empty list and its Any
        /// check is false; null lists are left out when writing.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public IList<string> ExecutableNames { get; set; } = [];
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public IList<string> DisplayNames { get; set; } = [];
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public IList<PatternInfo> DisplayNamePatterns { get; set; } = [];
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public IList<PatternInfo> DirectoryPathPatterns { get; set; } = [];

        public bool IsMatch(IMMAudioDeviceModel appModel)
        {
            // Any device with a Wave type counts as a match before the name lists are checked.
            if (appModel.WaveDeviceType != WaveDeviceType.NoWaveDevice)
            {
                return true;
            }

            // Substring test ignoring case: an entry "HS35" matches a friendly name such as
            // "Headset (HS35)".
            var displayNameMatch = DisplayNames.Any(displayName => appModel.FriendlyName.Contains(displayName, StringComparison.OrdinalIgnoreCase));

            // Patterns are tried on both the device name and the friendly name.
            var displayNamePatternMatch = DisplayNamePatterns.Any(patternInfo =>
                    Regex.IsMatch(appModel.Name, patternInfo.Pattern, patternInfo.Options) ||
                    Regex.IsMatch(appModel.FriendlyName, patternInfo.Pattern, patternInfo.Options));

            return displayNameMatch || displayNamePatternMatch;
        }

        public bool IsMatch(AppInfo appInfo, IFileSystem fileSystem)
        {
            // Only the file name part of the path is compared, so a path C:\Tools\app.exe matches
            // the entry "APP.EXE"; a blank path matches no entry.
            var executableNameMatch = ExecutableNames.Any(executableName =>
            {
                if (string.IsNullOrWhiteSpace(appInfo.ExecutablePath))
                {
                    return false;
                }
                return fileSystem.FileInfo.New(appInfo.ExecutablePath).Name.Equals(executableName, StringComparison.OrdinalIgnoreCase);
            });

            // Here the whole display name must equal an entry, ignoring case, unlike the substring
            // test for devices.
            var displayNameMatch = DisplayNames.Any(displayName => appInfo.DisplayName.Equals(displayName, StringComparison.OrdinalIgnoreCase));

            var displayNamePatternMatch = DisplayNamePatterns.Any(patternInfo =>
                Regex.IsMatch(appInfo.DisplayName, patternInfo.Pattern, patternInfo.Options));

            // A blank install location never matches a directory pattern.
            var directoryPathMatch = DirectoryPathPatterns.Any(patternInfo =>
            {
                if (string.IsNullOrWhiteSpace(appInfo.InstallLocation))
                {
                    return false;
                }
                return Regex.IsMatch(appInfo.InstallLocation, patternInfo.Pattern, patternInfo.Options);
            });

            // All four checks run before being combined; any single one is enough.
            return executableNameMatch || displayNameMatch || displayNamePatternMatch || directoryPathMatch;
        }
    }

    public record PatternInfo
    {
        public string Pattern { get; set; } = string.Empty;
        /// <summary>
        /// Options are read and written as enum names, e.g. "IgnoreCase"; when absent they stay
        /// None, so the pattern is case-sensitive.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter<RegexOptions>))]
        public RegexOptions Options { get; set; }
    }

    internal record Suggestions
    {
        /// <summary>
        /// Software defaults carry display names only, so in the app overload they match by exact
        /// name, ignoring case.
        /// </summary>
        private static readonly FrozenSet<string> _softwareDisplayNames = FrozenSet.Create(
        [
            // The audio entry
            "Wave Cast",

            // Waves usage
            "Stream Deck",

            // Audio
            "Spotify",
            "Deezer",
            "Apple Music",
            "Tidal",

            // Browser
            "Google Chrome",
            "Firefox",
            "Microsoft Edge",
            "Safari",
            "Opera",
            "Brave",

            // Communication
            "Discord",
            "Slack",
            "Microsoft Teams",
            "Zoom",
            "TeamSpeak",

            // Media
            "VLC media player",
            "Windows Media Player",
            "KMPlayer",
            "PotPlayer",
            "QuickTime Player",
            "Jellyfin Media Player",

            // Games
            "Escape from Tarkov",
            "ARC Raiders",
            "League of Legends",
            "Minecraft",
            "Counter Strike 2",
            "GTA 5",
            "Dota 2",
            "Valorant",
            "Fortnite",

            // Other
            "OBS",
            "Streamlabs",
            "Meld"
        ]);

        private static readonly FrozenSet<string> _hardwareDisplayNamesNonWave = FrozenSet.Create(
        [
            "Virtuoso RGB Wireless XT",
            "Virtuoso Pro",
            "Virtuoso Max",
            "HS80 RGB Wireless",
            "HS80 Max Wireless",
            "HS70 Pro Wireless",
            "HS65 Wireless",
            "HS65 Surround",
            "HS60 Pro",
            "HS50 Pro",
            "HS35",
            "VOID RGB Elite Wireless",
            "VOID Elite Wireless",
            "Elmetec Spark Headset"
        ]);

        internal static Catalog DefaultSoftware = new Catalog()
        {
            DisplayNames = [.. _softwareDisplayNames]
        };

        internal static Catalog DefaultHardware = new Catalog()
        {
            DisplayNames = [.. _hardwareDisplayNamesNonWave],
            DisplayNamePatterns = [
                new ()
                {
                    // Word-bounded and case-sensitive, since Options is left None: "Obvoto Wave"
                    // matches, "ObvotoWave" does not.
                    Pattern = @"\bObvoto\b",
                }
            ]
        };

        /// <summary>
        /// Both catalogs start empty and match nothing until filled, apart from the Wave-type
        /// shortcut for devices.
        /// </summary>
        public Catalog Software { get; init; } = new();
        public Catalog Hardware { get; init; } = new();
    }
}
