/*
 * Packs a diagnostic zip of the app's local state folder, skipping zips, the health-report folder
 * and WebView2 data. Into the same zip it adds a fresh audio session report and two live dumps:
 * the TUSB mixer config and the plugin graph. Each dump is first written to a temp file in the
 * health-report folder, then copied into the archive under the HealthReport/ prefix, then deleted.
 * A dump that throws is logged and left out rather than stopping the report. The synchronous zip
 * work runs on a thread-pool thread through Task.Run.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.HealthReport;

public class HealthReportService
{
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    /// Also used as the folder prefix for the generated entries inside the zip.
    /// </summary>
    public const string HealthReportDirectoryName = "HealthReport";
    private const string EBWebViewDirectoryName = "EBWebView";

    private readonly AudioSessionReportService _audioSessionReportService;
    private readonly IAudioEngine _audioEngine;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly ILogger<HealthReportService> _logger;

    public HealthReportService(
        AudioSessionReportService audioSessionReportService,
        IAudioEngine audioEngine,
        IAudioPluginHostService audioPluginHostService,
        ILogger<HealthReportService> logger)
    {
        _audioSessionReportService = audioSessionReportService;
        _audioEngine = audioEngine;
        _audioPluginHostService = audioPluginHostService;
        _logger = logger;
    }

    public async Task SaveReportWithArchiveAsync(string localStateDirectory, string healthReportDirectory)
    {
        Directory.CreateDirectory(healthReportDirectory);

        // Local time, unlike the UTC stamp in AudioSessionReportService. One stamp names the zip,
        // the report entry and both dumps so they match.
        var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        var zipFileName = $"HealthReport_{timestamp}.zip";
        var zipFilePath = Path.Combine(healthReportDirectory, zipFileName);

        // Built on the calling thread before the archive exists, so report content is independent
        // of the file copying below.
        var audioSessionReport = _audioSessionReportService.CreateReport();
        var reportJson = JsonSerializer.Serialize(audioSessionReport, JsonOptions);

        // Dump the live TUSB config to a temp file in the health report directory.
        var dumpFileName = $"TUSBAudioMixerConfig_{timestamp}.json";
        var dumpFilePath = Path.Combine(healthReportDirectory, dumpFileName);
        try
        {
            _audioEngine.DumpTUSBAudioMixerConfig(dumpFilePath);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "DumpTUSBAudioMixerConfig failed — skipping from archive");
            // Nulling the path marks the dump as absent, so it is neither archived nor deleted
            // afterwards.
            dumpFilePath = null;
        }

        // Dump the plugin host's live GraphJson to a temp file in the
        // health report directory.
        var graphDumpFileName = $"PluginGraph_{timestamp}.json";
        var graphDumpFilePath = Path.Combine(healthReportDirectory, graphDumpFileName);
        try
        {
            _audioPluginHostService.WriteGraphJsonToFile(graphDumpFilePath);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "WriteGraphJsonToFile failed — skipping from archive");
            graphDumpFilePath = null;
        }

        var ebWebViewDirectory = Path.Combine(localStateDirectory, EBWebViewDirectoryName);

        await Task.Run(() =>
        {
            // Create mode opens the file as a new file, so a zip with the same name, e.g. from a
            // call in the same second, makes this throw.
            using var archive = ZipFile.Open(zipFilePath, ZipArchiveMode.Create);

            // Stream every file in the state directory, including subfolders,
            // excluding WebView2 runtime data, the health report directory and
            // existing zips.
            foreach (var filePath in Directory.EnumerateFiles(localStateDirectory, "*", SearchOption.AllDirectories))
            {
                // Plain prefix checks on the full path. For example, a sibling folder named
                // EBWebViewCache also matches and is skipped. If the health-report folder sits
                // inside the state folder, its temp dumps are kept from being copied twice.
                if (Path.GetExtension(filePath).Equals(".zip", StringComparison.OrdinalIgnoreCase) ||
                    filePath.StartsWith(healthReportDirectory, StringComparison.OrdinalIgnoreCase) ||
                    filePath.StartsWith(ebWebViewDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Keeps the subfolder layout in the zip, e.g. state\Logs\a.log becomes the entry
                // Logs\a.log.
                var relativePath = Path.GetRelativePath(localStateDirectory, filePath);
                try
                {
                    // FileShare.ReadWrite lets files that are still open for writing elsewhere be
                    // read. Only IOException is caught, skipping such a file.
                    using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    using var entryStream = archive.CreateEntry(relativePath, CompressionLevel.Optimal).Open();
                    fileStream.CopyTo(entryStream);
                }
                catch (IOException)
                {
                    // Skip files that cannot be read
                    continue;
                }
            }

            // Add the freshly generated reports
            using (var writer = new StreamWriter(archive.CreateEntry($"{HealthReportDirectoryName}/AudioSessionReport_{timestamp}.json", CompressionLevel.Optimal).Open()))
                writer.Write(reportJson);

            // Checks the file really exists, in case the dump call returned without writing one.
            if (dumpFilePath != null && File.Exists(dumpFilePath))
            {
                var entry = archive.CreateEntry($"{HealthReportDirectoryName}/{dumpFileName}", CompressionLevel.Optimal);
                using var fileStream = new FileStream(dumpFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var entryStream = entry.Open();
                fileStream.CopyTo(entryStream);
            }

            if (graphDumpFilePath != null && File.Exists(graphDumpFilePath))
            {
                var entry = archive.CreateEntry($"{HealthReportDirectoryName}/{graphDumpFileName}", CompressionLevel.Optimal);
                using var fileStream = new FileStream(graphDumpFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var entryStream = entry.Open();
                fileStream.CopyTo(entryStream);
            }
        });

        // Clean up temp dump files — they are now included in the zip
        if (dumpFilePath != null)
        {
            try { File.Delete(dumpFilePath); }
            catch (IOException ex) { _logger.LogWarning(ex, "Failed to delete temporary TUSB dump file"); }
        }

        if (graphDumpFilePath != null)
        {
            try { File.Delete(graphDumpFilePath); }
            catch (IOException ex) { _logger.LogWarning(ex, "Failed to delete temporary plugin graph dump file"); }
        }
    }
}
