/*
 * Fetches or locates installer files and starts them only after WinVerifyTrust accepts their
 * Authenticode signature. The factory gives each executor the same HttpClient and a new
 * ProcessLauncher, and disposing the factory disposes that client. DownloadInstallerAsync and
 * PrepareInstaller each return a payload that names the file. StartVerifiedInstaller then opens
 * that file, verifies it and launches it. Disposing a payload deletes its file only when the
 * payload was created with deleteOnDispose, which every download is.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Helper.Processes;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Creates <see cref="TrustedInstallerExecutor"/>s sharing one HTTP client.
/// </summary>
public sealed class TrustedInstallerExecutorFactory(ILoggerFactory loggerFactory) : ITrustedInstallerExecutorFactory, IDisposable
{
    /// <summary>
    /// One client serves every executor this factory creates. After the factory is disposed,
    /// downloads by those executors fail with ObjectDisposedException.
    /// </summary>
    private readonly HttpClient _httpClient = new();

    public ITrustedInstallerExecutor Create()
        => new TrustedInstallerExecutor(_httpClient, new ProcessLauncher(), loggerFactory.CreateLogger<TrustedInstallerExecutor>());

    public void Dispose() => _httpClient.Dispose();
}

/// <summary>
/// Fetches installers into a private folder and starts them only when their Authenticode
/// signature is valid (WinVerifyTrust, whole chain checked for revocation). The file stays open
/// without write sharing from the check until the process has started, so it cannot be swapped in
/// between.
/// </summary>
public sealed class TrustedInstallerExecutor(HttpClient httpClient, IProcessLauncher launcher, ILogger<TrustedInstallerExecutor> logger) : ITrustedInstallerExecutor
{
    public async Task<ITrustedInstallerPayload> DownloadInstallerAsync(Uri downloadUri, string fileName, IProgress<double> progress, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(downloadUri);
        // GetFileName drops any directory part, so "..\x.exe" becomes "x.exe" and a URL path
        // "/files/setup.exe" becomes "setup.exe". The file therefore always lands inside the new
        // folder.
        var safeName = Path.GetFileName(string.IsNullOrWhiteSpace(fileName) ? downloadUri.LocalPath : fileName);
        if (string.IsNullOrEmpty(safeName)) safeName = "installer.exe";
        // Each download gets a fresh GUID folder, so two downloads with the same name never
        // collide, and FileMode.CreateNew below never meets an old file.
        var directory = Path.Combine(Path.GetTempPath(), "ObvotoInstallers", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(directory);
        var path = Path.Combine(directory, safeName);
        try
        {
            // ResponseHeadersRead returns once the headers arrive, so the body is streamed in
            // buffer-sized pieces rather than held whole in memory.
            using var response = await httpClient.GetAsync(downloadUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // This is null when the server sends no length. In that case only 0 and 1.0 are
            // reported.
            var total = response.Content.Headers.ContentLength;
            await using var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
            await using var destination = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            var buffer = new byte[81920];
            long read = 0;
            int n;
            progress?.Report(0);
            while ((n = await source.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
            {
                await destination.WriteAsync(buffer.AsMemory(0, n), cancellationToken).ConfigureAwait(false);
                read += n;
                // For example, 40960 bytes read of 81920 reports 0.5. Math.Min caps the value at
                // 1.0 when more bytes arrive than the header announced.
                if (total is > 0) progress?.Report(Math.Min(1.0, (double)read / total.Value));
            }

            progress?.Report(1.0);
            return new Payload(path, deleteOnDispose: true);
        }
        catch
        {
            // Any failure, cancellation included, removes the folder and the partial file. Errors
            // while deleting are swallowed, so the original exception is the one rethrown.
            TryDeleteDirectory(directory);
            throw;
        }
    }

    public ITrustedInstallerPayload PrepareInstaller(string installerPath, bool deleteOnDispose = false)
    {
        if (!File.Exists(installerPath)) throw new FileNotFoundException("Installer not found.", installerPath);
        // The full path keeps the later launch independent of the working directory. By default
        // the caller's file is not deleted on dispose.
        return new Payload(Path.GetFullPath(installerPath), deleteOnDispose);
    }

    public IProcessWrapper StartVerifiedInstaller(ProcessStartInfo processStartInfo, ITrustedInstallerPayload installerPayload, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(processStartInfo);
        ArgumentNullException.ThrowIfNull(installerPayload);
        // This check runs before the file is opened, so a cancelled call touches nothing.
        cancellationToken.ThrowIfCancellationRequested();

        // Held open (read sharing only) so the verified bytes are the ones that run.
        using var guard = new FileStream(installerPayload.FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        // When verification fails, the status is logged and a SecurityException is thrown. The
        // guard closes as the method exits, and no process is started.
        if (!IsSignatureTrusted(installerPayload.FilePath, out var status))
        {
            logger.LogError("Installer {File} is not validly signed (WinVerifyTrust 0x{Status:X8})", installerPayload.FilePath, status);
            throw new SecurityException($"The installer {Path.GetFileName(installerPayload.FilePath)} is not validly signed (0x{status:X8}).");
        }

        // Whatever FileName the caller set is replaced with the verified path. The caller's other
        // settings, such as arguments, are kept, and the caller's ProcessStartInfo object itself
        // is changed.
        processStartInfo.FileName = installerPayload.FilePath;
        cancellationToken.ThrowIfCancellationRequested();
        // The guard is still open here and is released only after Start returns. Once started, the
        // process runs even if cancellation follows.
        return launcher.Start(processStartInfo);
    }

    /// <summary>True when the file carries a valid Authenticode signature (never on non-Windows).</summary>
    public static bool IsSignatureTrusted(string path, out int status)
    {
        // A non-zero starting status means non-Windows callers get false together with a failure
        // code to log.
        status = unchecked((int)0x800B0100); // TRUST_E_NOSIGNATURE
        if (!OperatingSystem.IsWindows()) return false;

        var fileInfo = new WINTRUST_FILE_INFO
        {
            cbStruct = (uint)Marshal.SizeOf<WINTRUST_FILE_INFO>(),
            pcwszFilePath = path,
        };
        // WINTRUST_DATA refers to the file info by pointer, so the struct is copied into unmanaged
        // memory. StructureToPtr also allocates the native path string, which is why
        // DestroyStructure runs before FreeHGlobal.
        var fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf<WINTRUST_FILE_INFO>());
        try
        {
            Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
            var data = new WINTRUST_DATA
            {
                cbStruct = (uint)Marshal.SizeOf<WINTRUST_DATA>(),
                dwUIChoice = 2, // WTD_UI_NONE
                fdwRevocationChecks = 1, // WTD_REVOKE_WHOLECHAIN
                dwUnionChoice = 1, // WTD_CHOICE_FILE
                pFile = fileInfoPtr,
                dwStateAction = 1, // WTD_STATEACTION_VERIFY
                dwProvFlags = 0x80, // WTD_REVOCATION_CHECK_CHAIN_EXCLUDE_ROOT
            };
            var action = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"); // WINTRUST_ACTION_GENERIC_VERIFY_V2
            // Zero means the signature and its chain were accepted. Any other HRESULT goes back
            // through status for the log and the exception message.
            status = WinVerifyTrust(IntPtr.Zero, ref action, ref data);
            data.dwStateAction = 2; // WTD_STATEACTION_CLOSE
            // The close call releases the state that the verify call stored in hWVTStateData.
            // Passing data by ref carries that handle from the first call to this one. The result
            // of the close call is ignored.
            WinVerifyTrust(IntPtr.Zero, ref action, ref data);
            return status == 0;
        }
        finally
        {
            Marshal.DestroyStructure<WINTRUST_FILE_INFO>(fileInfoPtr);
            Marshal.FreeHGlobal(fileInfoPtr);
        }
    }

    private static void TryDeleteDirectory(string directory)
    {
        // Only IO and access errors are swallowed, such as a file that is still locked.
        try { Directory.Delete(directory, recursive: true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
    }

    private sealed class Payload(string filePath, bool deleteOnDispose) : ITrustedInstallerPayload
    {
        public string FilePath { get; } = filePath;

        public void Dispose()
        {
            if (!deleteOnDispose) return;
            try
            {
                File.Delete(FilePath);
                var directory = Path.GetDirectoryName(FilePath);
                // The folder is deleted only when it is empty, so other files beside a prepared
                // installer are kept. If the installer is still running and holds its file, the
                // delete fails silently and the file stays.
                if (directory is not null && !Directory.EnumerateFileSystemEntries(directory).Any()) Directory.Delete(directory);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// Fields follow the native layout in order. CharSet.Unicode matches the wide-character path
    /// that WinVerifyTrust expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WINTRUST_FILE_INFO
    {
        public uint cbStruct;
        [MarshalAs(UnmanagedType.LPWStr)] public string pcwszFilePath;
        public IntPtr hFile;
        public IntPtr pgKnownSubject;
    }

    /// <summary>
    /// cbStruct is filled from the marshalled size, so the field order here must match the native
    /// structure exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WINTRUST_DATA
    {
        public uint cbStruct;
        public IntPtr pPolicyCallbackData;
        public IntPtr pSIPClientData;
        public uint dwUIChoice;
        public uint fdwRevocationChecks;
        public uint dwUnionChoice;
        public IntPtr pFile;
        public uint dwStateAction;
        public IntPtr hWVTStateData;
        public IntPtr pwszURLReference;
        public uint dwProvFlags;
        public uint dwUIContext;
        public IntPtr pSignatureSettings;
    }

    /// <summary>
    /// ExactSpelling applies because WinVerifyTrust has no A or W variants.
    /// </summary>
    [DllImport("wintrust.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
    private static extern int WinVerifyTrust(IntPtr hwnd, ref Guid pgActionID, ref WINTRUST_DATA pWVTData);
}
