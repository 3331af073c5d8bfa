/*
 * Decides whether an app is blacklisted by checking it against the Software catalog of a blacklist
 * that the base class downloads on start and then every 24 hours. Until a download succeeds, Data
 * falls back to DefaultValue, which reads the catalog from settings. Each successful download is
 * written back to settings through OnDataChanged.
 */
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;
using System.Net.Http;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog
{
    internal class BlacklistProvider : PeriodicDataProvider<Blacklist>, IBlacklistProvider
    {
        private static readonly Uri _blacklistUri = new Uri("https://updates.example/windows/app-update/blacklisted_apps.json");

        private IFileSystem _fileSystem;
        private ISettingsService _settingsService;

        public BlacklistProvider(IFileSystem fileSystem, ISettingsService settingsService, HttpClient httpClient, TimeProvider timeProvider, ILogger<BlacklistProvider> logger)
            : base(_blacklistUri, BlacklistContext.Default, httpClient, timeProvider, logger)
        {
            _fileSystem = fileSystem;
            _settingsService = settingsService;
        }

        public bool IsForbidden(AudioAppModel appModel)
        {
            // An app with a blank or whitespace display name is forbidden without consulting the
            // catalog.
            if (string.IsNullOrWhiteSpace(appModel.AppInfo.DisplayName))
            {
                return true;
            }

            return Data.Software.IsMatch(appModel.AppInfo, _fileSystem);
        }

        /// <summary>
        /// Unlike the overload above, a blank display name is not forbidden by itself; only a
        /// catalog match counts.
        /// </summary>
        public bool IsForbidden(AppInfo appInfo)
        {
            return Data.Software.IsMatch(appInfo, _fileSystem);
        }

        protected override Blacklist DefaultValue()
        {
            return new Blacklist()
            {
                Software = _settingsService.Get<Catalog>(AppLogicSettings.BlacklistSettings)
            };
        }

        protected override void OnDataChanged(Blacklist newData)
        {
            _settingsService.Set<Catalog>(AppLogicSettings.BlacklistSettings, newData.Software);
        }
    }
}
