using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard
{
    /// <summary>
    /// Downloads only from allowed hosts into one folder. A partly written or rejected file is
    /// deleted, and a finished sound is moved onto a unique, sanitized name.
    /// </summary>
    public sealed class SoundboardDownloadService : ISoundboardDownloadService
    {
        public const long MaxImageBytes = 10485760; // 10 MiB
        private const int MaxRedirects = 5;
        private const string TemporaryExtension = ".download";
        private const int MaxFileStemLength = 100;

        // Windows keeps these device names even with an extension, "CON.wav" would write to the console.
        private static readonly string[] ReservedFileStems = new[] { "CON", "PRN", "AUX", "NUL" }
            .Concat(Enumerable.Range(1, 9).SelectMany(n => new[] { $"COM{n}", $"LPT{n}" }))
            .ToArray();

        private readonly HttpClient _httpClient;
        private readonly ISoundboardAllowedHostsProvider _allowedHosts;
        private readonly IFileSystem _fileSystem;
        private readonly string _folder;
        private readonly ILogger<SoundboardDownloadService> _log;

        public SoundboardDownloadService(HttpClient httpClient, ISoundboardAllowedHostsProvider allowedHosts,
            IFileSystem fileSystem, string downloadFolder, ILogger<SoundboardDownloadService> log)
        {
            _httpClient = httpClient;
            _allowedHosts = allowedHosts;
            _fileSystem = fileSystem;
            _folder = downloadFolder;
            _log = log;
        }

        /// <summary>Creates a client that does not follow redirects on its own and sends the app's user agent.</summary>
        public static HttpClient CreateHttpClient(HttpClient appClient)
        {
            // Automatic redirects are off so GetFromAllowedHostsAsync can check every hop itself.
            // A limited connection lifetime makes long-lived pooled connections pick up DNS
            // changes.
            var handler = new SocketsHttpHandler
            {
                AllowAutoRedirect = false,
                PooledConnectionLifetime = TimeSpan.FromMinutes(15)
            };
            var client = new HttpClient(handler);
            foreach (ProductInfoHeaderValue userAgent in appClient.DefaultRequestHeaders.UserAgent)
                client.DefaultRequestHeaders.UserAgent.Add(userAgent);
            return client;
        }

        public async Task<string> DownloadSoundAsync(Uri source, CancellationToken cancellationToken)
        {
            // The name is sanitized before the extension check, so the check sees the name that
            // will actually be written.
            string fileName = SafeFileName(SoundboardDeepLink.FileNameOf(source));
            if (!SoundImportRules.IsSupportedExtension(fileName)) throw new SoundboardDownloadException($"'{fileName}' is not a supported audio file");

            // If the move onto the final name fails, the temporary file is deleted below so no
            // ".download" file is left behind.
            string downloaded = await DownloadToTemporaryFileAsync(source, 52428800, cancellationToken).ConfigureAwait(false); // 50 MiB
            try
            {
                return MoveToUniqueName(downloaded, fileName);
            }
            catch
            {
                Delete(downloaded);
                throw;
            }
        }

        public async Task<string> DownloadImageAsync(Uri source, CancellationToken cancellationToken)
            => await DownloadToTemporaryFileAsync(source, MaxImageBytes, cancellationToken).ConfigureAwait(false);

        public void Delete(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            // Trailing separators are trimmed so the prefix below ends in exactly one separator,
            // for example "C:\dl\" becomes "C:\dl\\" and not "C:\dl\\\\".
            var folder = _fileSystem.Path.GetFullPath(_folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            string folderPrefix = $"{folder}{Path.DirectorySeparatorChar}";
            string full = _fileSystem.Path.GetFullPath(path);
            // Only files we downloaded ourselves, nothing else on disk:
            if (!full.StartsWith(folderPrefix, StringComparison.OrdinalIgnoreCase)) return;

            try { _fileSystem.File.Delete(full); }
            // Cleanup is best effort.
            catch (Exception ex) when (ex is System.IO.IOException or UnauthorizedAccessException)
            { _log.LogDebug(ex, "Soundboard: Could not delete the downloaded file '{Path}'", full); }
        }

        /// <summary>Downloads under a random temporary name and returns its path. Cancellation aborts the request and deletes a half-written file.</summary>
        private async Task<string> DownloadToTemporaryFileAsync(Uri source, long maxBytes, CancellationToken cancellationToken)
        {
            using HttpResponseMessage response = await GetFromAllowedHostsAsync(source, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // ContentLength is null when the server sends no length, and the comparison is then
            // false. The limit is still enforced while streaming below.
            if (response.Content.Headers.ContentLength > maxBytes) throw new SoundboardDownloadException($"{source} is larger than {maxBytes} bytes");

            _fileSystem.Directory.CreateDirectory(_folder);
            // A random name with its own extension never collides and never looks like a finished
            // sound while it is still being written.
            string target = _fileSystem.Path.Combine(_folder, $"{Guid.NewGuid():N}{TemporaryExtension}");
            try
            {
                await using var input = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
                await using FileSystemStream output = _fileSystem.File.Create(target);
                byte[] buffer = new byte[81920];
                long total = 0;
                int read;
                while ((read = await input.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
                {
                    total += read;
                    // The total is checked before the write, so the file on disk never grows past
                    // maxBytes.
                    if (total > maxBytes) throw new SoundboardDownloadException($"{source} is larger than {maxBytes} bytes");
                    await output.WriteAsync(buffer.AsMemory(0, read), cancellationToken).ConfigureAwait(false);
                }
                // An empty body is rejected, and the catch below deletes the empty file.
                if (total == 0) throw new SoundboardDownloadException($"{source} is empty");
            }
            catch
            {
                Delete(target);
                throw;
            }
            return target;
        }

        // Redirects are not followed automatically, every hop is checked against the allowed hosts first,
        // so a public host can not redirect to an internal one.
        private async Task<HttpResponseMessage> GetFromAllowedHostsAsync(Uri source, CancellationToken cancellationToken)
        {
            Uri current = source;
            int redirects = 0;
            while (true)
            {
                if (!_allowedHosts.IsAllowedSource(current)) throw new SoundboardDownloadException($"{current.Host} is not an allowed download source");

                // ResponseHeadersRead leaves the body unbuffered, so the size limit applies while
                // streaming. The returned response is disposed by the caller.
                HttpResponseMessage response = await _httpClient.GetAsync(current, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                Uri? location = response.Headers.Location;
                // A non-3xx response, or a 3xx response without a Location header, ends the loop.
                // EnsureSuccessStatusCode in the caller then rejects a leftover 3xx.
                if (location is null || (int)response.StatusCode is < 300 or > 399)
                {
                    // The address the response finally came from must be allowed as well.
                    Uri? reached = response.RequestMessage?.RequestUri;
                    if (reached is not null && !_allowedHosts.IsAllowedSource(reached))
                    {
                        response.Dispose();
                        throw new SoundboardDownloadException($"{reached.Host} is not an allowed download source");
                    }
                    return response;
                }
                response.Dispose();
                // The check comes before the counter is raised, so exactly MaxRedirects hops are
                // followed and the next one throws.
                if (redirects == MaxRedirects) throw new SoundboardDownloadException($"{source} redirects more than {MaxRedirects} times");
                current = location.IsAbsoluteUri ? location : new Uri(current, location);
                redirects++;
            }
        }

        /// <summary>
        /// Makes a file name safe to write into the download folder. A name left empty after trimming, such as one made up entirely of dots, becomes "sound".
        /// </summary>
        private static string SafeFileName(string fileName)
        {
            // Characters invalid in file names are replaced with '_'.
            char[] invalid = Path.GetInvalidFileNameChars();
            // Each character is replaced one for one, so the length stays the same.
            string clean = new(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
            string extension = Path.GetExtension(clean);
            // Leading dots are removed, so "...wav" ends up with an empty stem and becomes
            // "sound.wav".
            string stem = Path.GetFileNameWithoutExtension(clean).Trim().TrimStart('.');
            // Only the stem is limited; the extension is added on top of the 100 characters.
            if (stem.Length > MaxFileStemLength) stem = stem.Substring(0, MaxFileStemLength);
            if (stem.Length == 0) stem = "sound";
            // Windows keeps these device names even with an extension, "CON.wav" would write to the console.
            if (ReservedFileStems.Contains(stem, StringComparer.OrdinalIgnoreCase)) stem = $"_{stem}";
            return stem + extension;
        }

        /// <summary>Moves the download onto its final name. Returns the final path, which may differ because of the numbered duplicate suffix.</summary>
        private string MoveToUniqueName(string downloaded, string fileName)
        {
            string stem = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            for (int n = 1; ; n++)
            {
                // The first try uses the plain name, and later tries use "name (2).wav", "name
                // (3).wav" and so on.
                string destination = _fileSystem.Path.Combine(_folder, n == 1 ? fileName : $"{stem} ({n}){extension}");
                if (_fileSystem.File.Exists(destination)) continue;
                try
                {
                    // Move without overwrite fails when the path already exists, so a concurrent import that
                    // claims the same final name between the probe and the move is not overwritten.
                    // Retry on IOException then picks the next duplicate suffix.
                    _fileSystem.File.Move(downloaded, destination);
                    return destination;
                }
                catch (IOException) when (_fileSystem.File.Exists(destination))
                {
                    // Lost the create race: another import claimed this final name after the probe.
                }
            }
        }
    }
}
