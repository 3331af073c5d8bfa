/*
 * Maps placeholder folder IDs from marketplace downloads to real folders for VST3 plugins and
 * presets. The global plugin path comes from the audio plugin host service. The other paths are
 * built from the base class's DocumentsPath and AppDataRoamingPath, or from a common program files
 * path. Each getter returns an empty string when its base path is empty, and an unknown ID also
 * resolves to empty.
 */
namespace Obvoto.WaveLink.Helpers;

using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

public class MarketplaceDownloadFileHandler : MarketplaceFileHandler
{
    private readonly IAudioPluginHostService _audioPluginHostService;

    public MarketplaceDownloadFileHandler(IFileSystem fileSystem, IAudioPluginHostService audioPluginHostService, IEnvironmentWrapper environmentWrapper, ILogger<MarketplaceFileHandler> log)
        : base(fileSystem, environmentWrapper, log)
    {
        _audioPluginHostService = audioPluginHostService;
    }

    public string ResolveDestinationFolderID(string destFolderID)
    {
        // The comparison is exact and case-sensitive, so "%vst3_user_path%" falls through to the
        // empty result.
        if ("%VST3_USER_PATH%" == destFolderID)
        {
            return GetUserVST3Path();
        }
        if ("%VST3_GLOBAL_PATH%" == destFolderID)
        {
            return _audioPluginHostService.Vst3Path;
        }
        if ("%VST3_PRESETS_USER_PATH%" == destFolderID)
        {
            return GetUserVST3PresetsPath();
        }
        if ("%VST3_PRESETS_USER_FACTORY_PATH%" == destFolderID)
        {
            return GetAppDataVST3PresetsPath();
        }
            
        return string.Empty;
    }

    public string GetUserVST3Path()
    {
        string usrProgFilesCommon = GetUserProgramFilesCommonPath();
        if (!string.IsNullOrEmpty(usrProgFilesCommon))
        {
            return Path.Combine(usrProgFilesCommon, "VST3");
        }

        return string.Empty;
    }

    public string GetUserProgramFilesCommonPath()
    {
        return string.Empty;
    }

    public string GetUserVST3PresetsPath()
    {
        // With a Documents path D, Path.Combine gives D\VST3 Presets.
        if (!string.IsNullOrEmpty(DocumentsPath))
        {
            return Path.Combine(DocumentsPath, "VST3 Presets");
        }

        return string.Empty;
    }

    public string GetAppDataVST3PresetsPath()
    {
        if (!string.IsNullOrEmpty(AppDataRoamingPath))
        {
            return Path.Combine(AppDataRoamingPath, "VST3 Presets");
        }          

        return string.Empty;
    }
}
