/*
 * Holds the locations and file names VoiceSync uses for speech models and execution providers,
 * each worked out once at construction from the application's data and temp directories. Models,
 * staging files and execution providers sit in separate subfolders of a shared VoiceSync folder
 * under app data, while temporary model files go to a VoiceSync folder under the temp directory.
 */
using Obvoto.BaseClasses.WinUI;

using System.IO.Abstractions;

namespace Obvoto.Prompter.VoiceSync;

internal class VoiceSyncConfiguration(IApplicationConfiguration appConfig, IFileSystem fileSystem)
    : IVoiceSyncConfiguration
{
    private const string _modelRootDirectoryName = "VoiceSync";
    private const string _modelSubDirectoryName = "Models";
    private const string _stagingSubDirectoryName = "Staging";
    private const string _executionProviderSubDirectoryName = "ExecutionProviders";

    public IApplicationConfiguration AppConfig { get; } = appConfig;

    public string ModelInfoFileName { get; } = "model-info.json";

    public string ModelDirectory { get; } =
        fileSystem.Path.Combine(appConfig.AppDataDirectory, _modelRootDirectoryName, _modelSubDirectoryName);

    public string ModelTempDirectory { get; } =
        fileSystem.Path.Combine(appConfig.TmpDirectory, _modelRootDirectoryName);

    public string ModelStagingDirectory { get; } =
        fileSystem.Path.Combine(appConfig.AppDataDirectory, _modelRootDirectoryName, _stagingSubDirectoryName);

    public string ExecutionProviderInfoFileName { get; } = "ep-info.json";

    public string ExecutionProviderDirectory { get; } =
        fileSystem.Path.Combine(appConfig.AppDataDirectory, _modelRootDirectoryName, _executionProviderSubDirectoryName);
}
