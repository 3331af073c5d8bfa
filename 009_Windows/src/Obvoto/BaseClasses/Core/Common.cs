using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core;

/// <summary>Facts about the running application that every part asks for.</summary>
public static class Common
{
    /// <summary>The path of the running executable; empty when the process reports none.</summary>
    public static string GetExeFilePath() => System.Environment.ProcessPath ?? string.Empty;

    /// <summary>The folder the application's files are installed in.</summary>
    public static string GetInstallationDirectory() => AppContext.BaseDirectory;

    /// <summary>The executable's file version, or the entry assembly's version when the file has none.</summary>
    public static Version GetExeVersion()
    {
        var path = GetExeFilePath();
        if (path.Length > 0 && File.Exists(path)
            && Version.TryParse(FileVersionInfo.GetVersionInfo(path).FileVersion, out var fileVersion))
        {
            return fileVersion;
        }

        return Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(0, 0, 0, 0);
    }

    public static string GetExeVersionString() => GetExeVersion().ToString();

    /// <summary>
    /// The channel this build was made for: a pre-release tag in the entry assembly's informational
    /// version ("-alpha", "-beta") names it; without one the build is stable.
    /// </summary>
    public static ReleaseChannel GetBuildReleaseChannel()
    {
        var informationalVersion = Assembly.GetEntryAssembly()?
            .GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;
        if (informationalVersion.Contains("-alpha", StringComparison.OrdinalIgnoreCase))
        {
            return ReleaseChannel.Alpha;
        }

        return informationalVersion.Contains("-beta", StringComparison.OrdinalIgnoreCase) ? ReleaseChannel.Beta : ReleaseChannel.Stable;
    }

    /// <summary>The product name as the title bar shows it: a pre-release build appends its channel ("Studio Beta").</summary>
    public static string AppendBranchName(string productName)
    {
        var channel = GetBuildReleaseChannel();
        return channel == ReleaseChannel.Stable ? productName : $"{productName} {channel}";
    }

    /// <summary>
    /// An id of this computer that stays the same across runs: Windows' machine GUID, or the
    /// computer name where that cannot be read.
    /// </summary>
    public static string GetUniqueMachineID()
    {
        if (OperatingSystem.IsWindows()
            && Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null) is string machineGuid
            && machineGuid.Length > 0)
        {
            return machineGuid;
        }

        return System.Environment.MachineName;
    }

    /// <inheritdoc cref="Package.EnsureHasPackageIdentity"/>
    public static void EnsureHasPackageIdentity(string uriProtocol, string[] args) => Package.EnsureHasPackageIdentity(uriProtocol, args);
}
