/*
 * Builds the list on a pool thread: the constructor starts Refresh, and Refresh reads desktop
 * programs and then packaged apps. Each source is guarded separately, so a failure logs a warning
 * and keeps the other's results. The combined list keeps the first entry per GetCacheKey, in
 * reading order. It is sorted by display name and published in one write, so readers of
 * Applications see either the old or the new list whole.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.AppInfo;

/// <summary>
/// The applications installed for the user: desktop programs from the Windows "Uninstall"
/// registry (machine and user; those with an executable as display icon) and packaged apps from
/// the package manager (one entry per app list entry). The first refresh starts on construction
/// (<see cref="InitialRefresh"/>); on other systems the list stays empty.
/// </summary>
public sealed class InstalledApplications : IInstalledApplications
{
    private readonly ILogger<InstalledApplications> _logger;
    /// <summary>
    /// Swapped, never mutated: each Refresh builds a new list. Volatile makes the swap visible to
    /// reader threads.
    /// </summary>
    private volatile IReadOnlyCollection<AppInfo> _applications = [];

    public InstalledApplications(ILogger<InstalledApplications> logger)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        // Applications stays empty until this task completes; await InitialRefresh before relying
        // on it.
        InitialRefresh = Task.Run(Refresh);
    }

    public IReadOnlyCollection<AppInfo> Applications => _applications;

    public Task InitialRefresh { get; }

    /// <summary>
    /// No lock guards Refresh, so concurrent calls each publish a full list and the last to finish
    /// replaces the other.
    /// </summary>
    public async Task Refresh()
    {
        if (!OperatingSystem.IsWindows())
        {
            return;
        }

        var found = new List<AppInfo>();
        try
        {
            found.AddRange(ReadDesktopPrograms());
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Reading installed desktop programs failed");
        }

        try
        {
            found.AddRange(await ReadPackagedAppsAsync().ConfigureAwait(false));
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Reading installed packaged apps failed");
        }

        // Entries from the 64-bit and 32-bit registry views with the same executable path share a
        // key. Only the first read, the 64-bit one, is kept.
        _applications = found
            .GroupBy(a => a.GetCacheKey(), StringComparer.OrdinalIgnoreCase)
            .Select(g => g.First())
            .OrderBy(a => a.DisplayName, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
    }

    private static IEnumerable<AppInfo> ReadDesktopPrograms()
    {
        if (!OperatingSystem.IsWindows()) yield break;
        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        // Both views of the machine hive are read, since 32-bit installers register under a
        // separate view.
        foreach (var (hive, view) in new[]
                 {
                     (Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64),
                     (Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32),
                     (Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default),
                 })
        {
            using var root = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, view);
            using var uninstall = root.OpenSubKey(UninstallKey);
            if (uninstall is null) continue;
            foreach (var name in uninstall.GetSubKeyNames())
            {
                using var entry = uninstall.OpenSubKey(name);
                if (entry?.GetValue("DisplayName") is not string displayName || string.IsNullOrWhiteSpace(displayName)) continue;
                // Only an int value of 1 skips the entry; a missing value or a different type
                // passes.
                if (entry.GetValue("SystemComponent") is int systemComponent && systemComponent == 1) continue;
                // DisplayIcon often carries an icon index and quotes: "\"C:\\Tools\\app.exe\",0"
                // splits to "\"C:\\Tools\\app.exe\"", then trims to C:\Tools\app.exe.
                var icon = (entry.GetValue("DisplayIcon") as string)?.Split(',')[0].Trim().Trim('"');
                if (string.IsNullOrEmpty(icon) || !icon.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) continue;
                var installLocation = entry.GetValue("InstallLocation") as string;
                // The icon path becomes ExecutablePath and fallback icon, and its file name
                // without extension becomes the process name. A blank InstallLocation falls back
                // to the icon's folder.
                yield return AppInfo.FromData(
                    displayName.Trim(),
                    aumid: null,
                    packageInstallPath: icon,
                    processName: Path.GetFileNameWithoutExtension(icon),
                    installationLocation: string.IsNullOrWhiteSpace(installLocation) ? Path.GetDirectoryName(icon) : installLocation,
                    fallbackIcon: icon);
            }
        }
    }

    private static async Task<List<AppInfo>> ReadPackagedAppsAsync()
    {
        var result = new List<AppInfo>();
        var packageManager = new global::Windows.Management.Deployment.PackageManager();
        // An empty user id asks for the current user's packages.
        foreach (var package in packageManager.FindPackagesForUser(string.Empty))
        {
            // Framework and resource packages have no app list entries of their own to show.
            if (package.IsFramework || package.IsResourcePackage) continue;
            IReadOnlyList<global::Windows.ApplicationModel.Core.AppListEntry> entries;
            try
            {
                entries = await package.GetAppListEntriesAsync();
            }
            catch (Exception)
            {
                // A package whose entries cannot be read is skipped on its own, so one failing
                // package does not end the whole packaged read.
                continue;
            }

            foreach (var entry in entries)
            {
                string? installPath = null;
                // A location that cannot be read leaves the path null; the app is still listed.
                try { installPath = package.InstalledLocation?.Path; } catch (Exception) { }
                // Packaged apps get no process name, so IsRunning is false for them, and their
                // cache key is the Aumid.
                result.Add(AppInfo.FromData(
                    entry.DisplayInfo.DisplayName,
                    entry.AppUserModelId,
                    installPath,
                    processName: null,
                    installationLocation: installPath,
                    fallbackIcon: null));
            }
        }

        return result;
    }
}
