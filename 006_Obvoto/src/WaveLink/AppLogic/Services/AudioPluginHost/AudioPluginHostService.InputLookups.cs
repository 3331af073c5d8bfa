/*
 * Resolves which plugin host process serves a given audio input, and separately deletes plugin
 * files on disk through an elevated shell command. A lookup starts from an input ID and finds the
 * matching model among mixer inputs and registry devices. It maps that model to an input or
 * pipeline ID by device type, then to a host identifier (a serial number or the software host),
 * and finally to a running manager's API. Presentation fake inputs resolve to null without logging
 * an error. DeletePluginsHelper widens each plugin path to its enclosing .vst3 folder, drops paths
 * unsafe for quoting, and chains del/rmdir commands into one hidden cmd.exe run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Abstractions;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Logger;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    internal partial class AudioPluginHostService : IAudioPluginHostService, IInitializable, IDisposable, IAsyncDisposable
    {
        #region Private Methods
        /// <summary>
        /// Mixer inputs come first, so when a registry device shares an InputId (compared
        /// case-insensitively) the mixer's model is kept and the registry copy is skipped;
        /// presentation fakes never appear.
        /// </summary>
        private IEnumerable<IAudioInputModel> InputsWithDevices()
        {
            // ToList materializes the mixer inputs once, so the ID set built next and the returned
            // sequence see the same inputs.
            IEnumerable<IAudioInputModel> inputsWithDevices = _audioMixer.Inputs.Where(input => input is not IPresentationFakeDeviceInput).ToList();
            HashSet<string> mixedIds = inputsWithDevices.Select(i => i.InputId.Id).ToHashSet(StringComparer.OrdinalIgnoreCase);
            // Concat is lazy, so the registry devices are read only when the caller enumerates the
            // result.
            return inputsWithDevices.Concat(_registry.Devices.Where(d => !mixedIds.Contains(d.InputId.Id)));
        }
        private string? GetInputOrPipelineIdFromInputId(string inputId)
        {
            // The match here uses an exact, case-sensitive comparison and takes the first hit,
            // which is a mixer input when one exists.
            IAudioInputModel? input = InputsWithDevices().FirstOrDefault(inp => inp.InputId.Id == inputId);
            string? inputOrPipelineId = input == null ? null : GetInputOrPipelineId(input);

            // A fake presentation input has no pipeline ID by design, so only misses for other
            // inputs are logged as errors.
            if (inputOrPipelineId == null && !IsPresentationFakeInput(inputId))
            {
                _logger.LogError("Could not find Input with ID: {InputId}.", inputId);
            }

            return inputOrPipelineId;
        }

        private bool IsPresentationFakeInput(string inputId)
        {
            return _audioMixer.Inputs.Any(input => input is IPresentationFakeDeviceInput && input.InputId.Id == inputId);
        }

        /// <summary>
        /// Branch order matters: Voxara and WaveGo use the sink ID whatever their audio type, and a
        /// non-legacy Wave hardware input uses its own ID. Legacy Wave hardware inputs fall through
        /// to the last branch and use the sink ID, as do DV and generic hardware inputs; any other
        /// type yields null.
        /// </summary>
        private static string? GetInputOrPipelineId(IAudioInputModel input)
        {
            if (input.WaveDeviceType == WaveDeviceType.ElmetecVoxara)
            {
                return input.SinkDeviceInputId.Id;
            }
            else if (input.WaveDeviceType == WaveDeviceType.WaveGo)
            {
                return input.SinkDeviceInputId.Id;
            }
            else if (input.AudioDeviceType == AudioDeviceType.WaveHardwareInputDevice && !input.WaveDeviceType.IsLegacyDevice())
            {
                return input.InputId.Id;
            }
            else if (input.AudioDeviceType is
                         AudioDeviceType.WaveDVDevice or
                         AudioDeviceType.WaveHardwareInputDevice or
                         AudioDeviceType.HardwareInputDevice)
            {
                return input.SinkDeviceInputId.Id;
            }
            return null;
        }

        private PluginHostManager? GetPluginHostManagerFromInputId(string inputId)
        {
            // Checking for a fake input first skips both the lookup and its error log.
            if (IsPresentationFakeInput(inputId))
            {
                return null;
            }

            return GetPluginHostManager(GetInputOrPipelineIdFromInputId(inputId));
        }

        private PluginHostManager? GetPluginHostManager(string? inputOrPipelineId)
        {
            string hostIdentifier;
            // A null ID or one mapped as a software input device goes to the software host; the
            // ContainsKey check keeps the indexer from throwing for unknown IDs.
            if (inputOrPipelineId == null || (WaveDeviceDefinitions.Mapping.ContainsKey(inputOrPipelineId) && WaveDeviceDefinitions.Mapping[inputOrPipelineId].Item2 == AudioDeviceType.WaveSoftwareInputDevice))
            {
                // fallback to software host
                hostIdentifier = SoftwarePluginHostId;
            }
            else
            {
                string deviceIdentifier = WaveDeviceDefinitions.GetSerialNumberFromInputId(inputOrPipelineId);
                // An ID without a serial number also falls back to the software host; a serial
                // such as "ABC" becomes the key "ABC".
                hostIdentifier = string.IsNullOrEmpty(deviceIdentifier) ? SoftwarePluginHostId : deviceIdentifier;
            }

            // Yields null when no manager is registered under the chosen key, including the
            // software host key.
            return _pluginManagers.TryGetValue(hostIdentifier, out PluginHostManager? pluginManager)
                ? pluginManager
                : null;
        }

        private EWLWPluginManagerApi? GetPluginHostApiFromInputId(string inputId)
        {
            return GetRunningApi(GetPluginHostManagerFromInputId(inputId));
        }

        private static EWLWPluginManagerApi? GetRunningApi(PluginHostManager? pluginHostManager)
        {
            // A stopped or missing manager yields null, so callers get an API only from a running
            // host.
            return pluginHostManager is { IsRunning: true }
                ? pluginHostManager.ManagerApi
                : null;
        }

        /// <summary>
        /// When no pipeline ID resolves, including for fake inputs, the raw input ID is returned
        /// unchanged.
        /// </summary>
        private string GetInternalIdFromInputId(string inputId)
        {
            string? inputOrPipelineId = GetInputOrPipelineIdFromInputId(inputId);
            if (inputOrPipelineId == null)
            {
                return inputId;
            }

            return WaveDeviceDefinitions.GetInternalIdFromInputId(inputOrPipelineId);
        }

        #endregion

        /// <summary>
        /// Forwards log callbacks from the plugin manager into the service's ILogger.
        /// </summary>
        private class LogCallbackPM : EWLWLogCallbackPM
        {
            private ILogger _logger;
            public LogCallbackPM(ILogger logger)
            {
                _logger = logger;
            }

            public override void OnLog(EWLWLogLevelPM level, string moduleName, string functionName, string message)
            {
                // Names are cut or padded to exactly 50 characters so messages line up; a
                // 60-character name keeps its first 50.
                string functionNameAdjusted = functionName.Length > 50 ? functionName.Substring(0, 50) : functionName.PadRight(50);
                _logger.Log(
                    level switch
                    {
                        EWLWLogLevelPM.Trace => LogLevel.Trace,
                        EWLWLogLevelPM.Debug => LogLevel.Debug,
                        EWLWLogLevelPM.Info => LogLevel.Information,
                        EWLWLogLevelPM.Warn => LogLevel.Warning,
                        EWLWLogLevelPM.Err => LogLevel.Error,
                        EWLWLogLevelPM.Critical => LogLevel.Critical,
                        _ => LogLevel.None,
                    },
                    "{FunctionName} {Message}",
                    functionNameAdjusted,
                    LogHelpers.IndentNewLines(message)
                );
            }
        }
    }

    public static class DeletePluginsHelper
    {
        /// <summary>
        /// A double quote would end the quoted path early and a percent sign can trigger cmd
        /// variable expansion.
        /// </summary>
        private static readonly char[] UnsafeCommandChars = { '"', '%' };

        /// <summary>
        /// Deletes the plugins by starting a hidden process with admin rights that handles the deletion.
        /// </summary>
        /// <param name="pluginPaths">The paths of the plugins to remove</param>
        /// <param name="fileSystem">The file system</param>
        /// <param name="log">The logger</param>
        public static async Task DeletePlugins(IList<string> pluginPaths, IFileSystem fileSystem, ILogger log)
        {
            // An empty list returns without starting any process.
            if (!pluginPaths.Any())
            {
                return;
            }

            // Paths whose resolution failed come back empty and are dropped; Distinct collapses
            // several files inside one bundle into a single deletion.
            List<string> foldersToDelete = pluginPaths.Select(path => GetVST3FolderIfExisting(path, fileSystem, log)).Where(path => !string.IsNullOrEmpty(path)).Distinct().ToList();
            List<string> unsafePaths = foldersToDelete.Where(path => path.IndexOfAny(UnsafeCommandChars) >= 0).ToList();
            if (unsafePaths.Count > 0)
            {
                log.LogWarning("Skipping {count} plugin paths with characters that cannot be passed safely to the command line", unsafePaths.Count);
                // Skipped paths are removed here and reported only by count.
                foldersToDelete = foldersToDelete.Except(unsafePaths).ToList();
            }
            // If every path was skipped, the count is zero and the process still starts with only
            // "/c " as its arguments.
            log.LogInformation("Deleting {count} plugins", foldersToDelete.Count);

            string arguments = "/c ";
            try
            {
                // Commands are chained with &, so a failing del or rmdir does not stop the
                // remaining deletions. Existing files get del and everything else gets rmdir /s
                // /q, which also removes whole .vst3 bundle folders.
                arguments += string.Join(" & ", foldersToDelete.Select(pluginPath => fileSystem.File.Exists(pluginPath) ? $"del \"{pluginPath}\"" : $"rmdir /s /q \"{pluginPath}\""));
            }
            catch (Exception e)
            {
                // An exception while checking file existence aborts the whole deletion without
                // starting a process.
                log.LogError(e, "Error while preparing deletion of plugins. Paths: {paths}", string.Join(", ", foldersToDelete));
                return;
            }

            log.LogInformation("Starting process to delete plugins with arguments: {arguments}", arguments);
            // The runas verb with UseShellExecute requests elevation for the hidden cmd.exe
            // window.
            Process process = new()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = arguments,
                    Verb = "runas",
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            };
            // Passes a three-second timeout to the helper; with & chaining, cmd's exit code
            // reflects the last command only.
            int exitCode = await ProcessHelper.StartProcessAsync(process, TimeSpan.FromSeconds(3), log);
            if (exitCode == 0)
            {
                log.LogInformation("Deleting plugins exited with code 0 (Caution: this does not imply real success! Plugins might still be left)");
            }
            else
            {
                log.LogError("Failed to delete plugins. Process exited with code: {exitCode}", exitCode);
            }
        }

        /// <summary>
        /// Walks up from the given path until it reaches an existing directory whose extension is
        /// .vst3. For example, a file at P\Foo.vst3\Contents\x64\Foo.vst3 is not a directory, so
        /// the walk climbs through x64 and Contents and stops at P\Foo.vst3.
        /// </summary>
        private static string GetVST3FolderIfExisting(string pluginPath, IFileSystem fileSystem, ILogger log)
        {
            try
            {
                string? path = pluginPath;
                while (path is not null && (!fileSystem.Directory.Exists(path) || !string.Equals(fileSystem.Path.GetExtension(path), ".vst3", StringComparison.OrdinalIgnoreCase)))
                {
                    string? parent = fileSystem.Path.GetDirectoryName(path);
                    // Reaching the root, where the parent is null, empty or unchanged, returns the
                    // original path, so non-bundle plugins are deleted as given.
                    if (string.IsNullOrEmpty(parent) || parent == path)
                    {
                        return pluginPath;
                    }
                    path = parent;
                }
                return path;
            }
            catch (Exception e)
            {
                log.LogError(e, "Failed to get VST3 folder for plugin: {pluginPath}", pluginPath);
                // The empty string signals failure; DeletePlugins filters it out.
                return string.Empty;
            }
        }

    }
}
