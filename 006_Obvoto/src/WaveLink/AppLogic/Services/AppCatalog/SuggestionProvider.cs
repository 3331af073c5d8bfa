/*
 * Scores and flags audio apps and devices as suggestions, using the software and hardware catalogs
 * held in Data. The base PeriodicDataProvider receives the endpoint, serializer context, HTTP
 * client and clock. This class supplies a default built from stored settings and writes changed
 * data back to the same settings keys.
 */
using System.IO.Abstractions;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

internal class SuggestionProvider(IFileSystem fileSystem, ISettingsService settingsService, HttpClient httpClient, TimeProvider timeProvider, ILogger<SuggestionProvider> logger)
    : PeriodicDataProvider<Suggestions>(_suggestionUri, SuggestionsContext.Default, httpClient, timeProvider, logger), ISuggestionProvider
{
    private readonly IFileSystem _fileSystem = fileSystem;
    private readonly ISettingsService _settingsService = settingsService;

    /// <summary>
    /// Activity ranks first: a currently active session scores 100 and a once-active one 75.
    /// Otherwise the score is 50 for a catalog match and 0 for none, so a session that was active
    /// earlier but is absent from the catalog still gets 75.
    /// </summary>
    public int GetPriority(AudioAppModel appModel)
    {
        if (appModel.State.IsActive())
        {
            return 100;
        }

        if (appModel.WasEverActive)
        {
            return 75;
        }

        return Data.Software.IsMatch(appModel.AppInfo, _fileSystem) ? 50 : 0;
    }

    public int GetPriority(IMMAudioDeviceModel appModel) => Data.Hardware.IsMatch(appModel) ? 50 : 0;

    public bool IsSuggested(AudioAppModel appModel) => Data.Software.IsMatch(appModel.AppInfo, _fileSystem);

    public bool IsSuggested(IMMAudioDeviceModel appModel) => Data.Hardware.IsMatch(appModel);

    protected override Suggestions DefaultValue() => new()
    {
        Software = _settingsService.Get<Catalog>(AppLogicSettings.SoftwareSuggestionSettings),
        Hardware = _settingsService.Get<Catalog>(AppLogicSettings.HardwareSuggestionSetting)
    };

    /// <summary>
    /// Saving under the keys that DefaultValue reads means a later default reflects the last data
    /// received.
    /// </summary>
    protected override void OnDataChanged(Suggestions newData)
    {
        _settingsService.Set(AppLogicSettings.SoftwareSuggestionSettings, newData.Software);
        _settingsService.Set(AppLogicSettings.HardwareSuggestionSetting, newData.Hardware);
    }

    private static readonly Uri _suggestionUri = new("https://updates.example/windows/app-update/suggested_apps.json");
}
