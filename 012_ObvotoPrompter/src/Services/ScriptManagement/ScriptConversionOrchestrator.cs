/*
 * Turns convertible documents into markdown scripts and records each result in the shared
 * ScriptCatalogue. Scans and single-file requests all end in ConvertAndAddInternalAsync. That
 * method converts the text, writes a uniquely named .md file, adds a catalogue entry whose
 * ConvertedFrom is the source path and saves the catalogue. A source counts as done once any entry
 * names it as ConvertedFrom. _inProgress holds the source paths being converted, so
 * ScanAndConvertAsync and TryConvertAsync skip a path the other has claimed.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.Prompter.Services.ScriptManagement.TextConversion;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement
{

#region ScriptConversionOrchestrator
    internal sealed class ScriptConversionOrchestrator
    {

#region Fields
        private readonly ITextConversionService _textConversionService;
        private readonly IScriptFileService _scriptFileService;
        private readonly ScriptCatalogue _catalogue;
        private readonly ILogger<ScriptConversionOrchestrator> _logger;
        // Guards against the same file being converted twice in parallel.
        private readonly ConcurrentDictionary<string, byte> _inProgress = new (StringComparer.OrdinalIgnoreCase);
#endregion

#region ConstructorOverloads
        public ScriptConversionOrchestrator(
            ITextConversionService textConversionService,
            IScriptFileService scriptFileService,
            ScriptCatalogue catalogue,
            ILogger<ScriptConversionOrchestrator> logger)
        {
            _textConversionService = textConversionService;
            _scriptFileService = scriptFileService;
            _catalogue = catalogue;
            _logger = logger;
        }
#endregion

#region Methods

        /// <summary>
        /// Runs the files one after another, so this method alone cannot convert the same file
        /// twice. It claims each file in _inProgress, so it does not overlap with TryConvertAsync
        /// on the same file.
        /// </summary>
        public async Task ScanAndConvertAsync(string libraryDirectory)
        {
            // SelectMany is deferred, so the directory is enumerated while the loop runs. If two
            // patterns match the same file it comes up twice, and the second time the catalogue
            // check skips it, provided the first conversion succeeded.
            var files = _textConversionService.GetConvertiblePatterns()
                .SelectMany(pattern => _scriptFileService.EnumerateFiles(libraryDirectory, pattern));

            foreach (var filePath in files)
            {
                if (await _catalogue.FindByConvertedSource(filePath) is not null)
                {
                    _logger.LogDebug("File already converted: {FilePath}", filePath);
                    continue;
                }
                // Keys are compared ignoring case, so C:\Lib\A.docx and c:\lib\a.docx count as one
                // claim.
                if (!_inProgress.TryAdd(filePath, 0))
                    continue; // another thread is already converting this file
                try
                {
                    // Re-check after claiming the file (double-check pattern)
                    if (await _catalogue.FindByConvertedSource(filePath) is null)
                        await ConvertAndAddInternalAsync(filePath, isExternal: false, libraryDirectory);
                }
                finally
                {
                    // Released in finally, so an exception from conversion frees the path before
                    // it ends the scan.
                    _inProgress.TryRemove(filePath, out _);
                }
            }
        }

        /// <summary>
        /// Returns the Guid of an existing entry for the source, or of the new one, or null when
        /// conversion or saving fails. It takes no claim in _inProgress.
        /// </summary>
        public async Task<string?> ConvertAndAddAsync(string filePath, bool isExternal, string libraryDirectory)
        {
            if (await _catalogue.FindByConvertedSource(filePath) is { } existing)
            {
                _logger.LogDebug("External file already converted, returning existing entry: {FilePath}", filePath);
                return existing.Guid;
            }
            return await ConvertAndAddInternalAsync(filePath, isExternal, libraryDirectory);
        }

        public async Task TryConvertAsync(string filePath, string libraryDirectory)
        {
            // Cheap pre-check before claiming the file; re-checked once claimed below.
            if (await _catalogue.FindByConvertedSource(filePath) is not null)
                return;

            if (!_inProgress.TryAdd(filePath, 0))
                return; // another thread is already converting this file

            try
            {
                // Re-check after claiming the file (double-check pattern)
                if (await _catalogue.FindByConvertedSource(filePath) is not null)
                    return;

                await ConvertAndAddInternalAsync(filePath, isExternal: false, libraryDirectory);
            }
            finally
            {
                _inProgress.TryRemove(filePath, out _);
            }
        }


#region PrivateMethods
        private async Task<string?> ConvertAndAddInternalAsync(string filePath, bool isExternal, string libraryDirectory)
        {
            var fileExtension = System.IO.Path.GetExtension(filePath);
            _logger.LogInformation("Converting {Extension} document to markdown: {FilePath}", fileExtension, filePath);

            // Exceptions from the conversion service are not caught here and reach the caller; a
            // null result means nothing is written.
            var markdown = await _textConversionService.ConvertToMarkdownAsync(filePath);
            if (markdown is null)
            {
                _logger.LogWarning("Failed to convert document: {FilePath}", filePath);
                return null;
            }

            // Library files get their markdown beside the source, so C:\Lib\Talks\intro.docx
            // yields C:\Lib\Talks, while external files go to libraryDirectory. GetDirectoryName
            // returns null for a root path, which also falls back to libraryDirectory.
            var outputDirectory = !isExternal
                ? System.IO.Path.GetDirectoryName(filePath) ?? libraryDirectory
                : libraryDirectory;

            var baseName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            var fileName = _scriptFileService.MakeUniqueFilePath(outputDirectory, baseName, ".md");
            // If the service returns a rooted path, Path.Combine returns it unchanged, so
            // mdFilePath is a full path whether a name or a path comes back.
            var mdFilePath = System.IO.Path.Combine(outputDirectory, fileName);

            try
            {
                _scriptFileService.EnsureDirectoryExists(outputDirectory);
                await _scriptFileService.WriteContentAsync(mdFilePath, markdown);
                _logger.LogInformation("Created markdown file: {MdPath}", mdFilePath);
                var entry = await _catalogue.AddNewScript(outputDirectory, mdFilePath, convertedFrom: filePath);
                // Saved at once so that a later LoadCatalogue still sees the ConvertedFrom link
                // and does not convert the file again.
                await _catalogue.SaveCatalogue();
                return entry.Guid;
            }
            catch (Exception ex)
            {
                // Any failure while writing, adding or saving lands here, and a file or catalogue
                // entry created before the failing step is left in place.
                _logger.LogError(ex, "Failed to save converted markdown file: {MdPath}", mdFilePath);
                return null;
            }
        }
#endregion
#endregion
    }

#endregion
}
