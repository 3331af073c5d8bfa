/*
 * Supplies the application configuration plus the file names and directories used for speech
 * models and execution providers, including the temporary and staging model folders.
 */
using Obvoto.BaseClasses.WinUI;

namespace Obvoto.Prompter.VoiceSync;

internal interface IVoiceSyncConfiguration
{
    IApplicationConfiguration AppConfig { get; }
    string ModelInfoFileName { get; }
    string ModelDirectory { get; }
    string ModelTempDirectory { get; }
    string ModelStagingDirectory { get; }
    string ExecutionProviderInfoFileName { get; }
    string ExecutionProviderDirectory { get; }
}
