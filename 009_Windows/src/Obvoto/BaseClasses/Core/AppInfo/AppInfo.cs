using System.Diagnostics;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.Core.AppInfo;

/// <summary>
/// Identifies an application that plays or records audio: a packaged app by its application user
/// model id, a desktop app by its executable (path or process name), and anything else by the
/// name it is shown with.
/// </summary>
public sealed record AppInfo
{
    private string _displayName;
    private string? _aumid;
    private string? _executablePath;
    private string? _processName;
    private string? _installLocation;
    private string? _fallbackDisplayIcon;

    private AppInfo(string displayName)
    {
        _displayName = displayName;
    }

    /// <summary>The name the application is shown with.</summary>
    public string DisplayName { get => _displayName; init => _displayName = value; }

    /// <summary>The application user model id of a packaged app.</summary>
    public string? Aumid { get => _aumid; init => _aumid = value; }

    /// <summary>The full path of the executable.</summary>
    public string? ExecutablePath { get => _executablePath; init => _executablePath = value; }

    /// <summary>The process name, the executable's file name without extension.</summary>
    public string? ProcessName { get => _processName; init => _processName = value; }

    /// <summary>The folder the application is installed in.</summary>
    public string? InstallLocation { get => _installLocation; init => _installLocation = value; }

    /// <summary>An icon to show when the application's own cannot be read.</summary>
    public string? FallbackDisplayIcon { get => _fallbackDisplayIcon; init => _fallbackDisplayIcon = value; }

    /// <summary>Whether a process of this application's process name runs; false for an app known by no process name.</summary>
    public bool IsRunning
    {
        get
        {
            if (string.IsNullOrEmpty(ProcessName)) return false;
            var processes = Process.GetProcessesByName(ProcessName);
            foreach (var process in processes) process.Dispose();
            return processes.Length > 0;
        }
    }

    public static AppInfo FromDisplayName(string displayName) => new(displayName);

    public static AppInfo FromAumid(string aumid) => new(aumid) { Aumid = aumid };

    public static AppInfo FromExecutablePath(string executablePath) => new(DisplayNameOf(executablePath))
    {
        ExecutablePath = executablePath,
        ProcessName = Path.GetFileNameWithoutExtension(executablePath),
        InstallLocation = Path.GetDirectoryName(executablePath),
    };

    /// <summary>An app known only by its process name.</summary>
    public static AppInfo FromData(string processName, string? displayName = null)
        => new(displayName ?? processName) { ProcessName = processName };

    /// <summary>An app as stored in the settings.</summary>
    public static AppInfo FromData(string? displayName, string? aumid, string? packageInstallPath, string? processName, string? installationLocation, string? fallbackIcon)
        => new(displayName ?? processName ?? aumid ?? string.Empty)
        {
            Aumid = NullIfEmpty(aumid),
            ExecutablePath = NullIfEmpty(packageInstallPath),
            ProcessName = NullIfEmpty(processName),
            InstallLocation = NullIfEmpty(installationLocation),
            FallbackDisplayIcon = NullIfEmpty(fallbackIcon),
        };

    /// <summary>The app of a running process; null when the process is gone.</summary>
    public static AppInfo? FromProcessId(uint processId)
    {
        try
        {
            using var process = Process.GetProcessById((int)processId);
            string? executablePath = null;
            try
            {
                executablePath = process.MainModule?.FileName;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception or InvalidOperationException or NotSupportedException)
            {
                // A protected or elevated process does not show its modules; its name still identifies it.
            }

            var appInfo = executablePath is null ? FromData(process.ProcessName) : FromExecutablePath(executablePath);
            return appInfo with { Aumid = ApplicationUserModelIdOf(process) };
        }
        catch (ArgumentException)
        {
            return null;
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }

    /// <summary>The app that owns a window; the window's process decides.</summary>
    public static AppInfo? FromWindow(nint hwnd, uint processId) => FromProcessId(processId);

    /// <summary>Whether both describe the same application: by user model id, else executable path, else process name, else display name.</summary>
    public bool Matches(AppInfo? other)
    {
        if (other is null)
        {
            return false;
        }

        if (Aumid is not null && other.Aumid is not null)
        {
            return string.Equals(Aumid, other.Aumid, StringComparison.OrdinalIgnoreCase);
        }

        if (ExecutablePath is not null && other.ExecutablePath is not null)
        {
            return string.Equals(ExecutablePath, other.ExecutablePath, StringComparison.OrdinalIgnoreCase);
        }

        if (ProcessName is not null && other.ProcessName is not null)
        {
            return string.Equals(ProcessName, other.ProcessName, StringComparison.OrdinalIgnoreCase);
        }

        return string.Equals(DisplayName, other.DisplayName, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Takes over the desktop-app details (executable, process name, install folder) that <paramref name="other"/> knows.</summary>
    public void UpdateWin32AppInfo(AppInfo other)
    {
        _executablePath = other._executablePath ?? _executablePath;
        _processName = other._processName ?? _processName;
        _installLocation = other._installLocation ?? _installLocation;
    }

    /// <summary>A key that is the same for every <see cref="AppInfo"/> that <see cref="Matches"/> this one.</summary>
    public string GetCacheKey()
        => (Aumid ?? ExecutablePath ?? ProcessName ?? DisplayName).ToLowerInvariant();

    public override string ToString() => DisplayName;

    private static string DisplayNameOf(string executablePath)
    {
        try
        {
            if (File.Exists(executablePath))
            {
                var version = FileVersionInfo.GetVersionInfo(executablePath);
                if (!string.IsNullOrWhiteSpace(version.FileDescription))
                {
                    return version.FileDescription;
                }
            }
        }
        catch (IOException)
        {
        }

        return Path.GetFileNameWithoutExtension(executablePath);
    }

    private static unsafe string? ApplicationUserModelIdOf(Process process)
    {
        if (!OperatingSystem.IsWindowsVersionAtLeast(8))
        {
            return null;
        }

        try
        {
            uint length = 256;
            char* buffer = stackalloc char[(int)length];
            var result = PInvoke.GetApplicationUserModelId(new HANDLE(process.Handle), &length, new PWSTR(buffer));
            return result == WIN32_ERROR.ERROR_SUCCESS ? new string(buffer, 0, (int)length - 1) : null;
        }
        catch (Exception e) when (e is InvalidOperationException or System.ComponentModel.Win32Exception)
        {
            return null;
        }
    }

    private static string? NullIfEmpty(string? value) => string.IsNullOrEmpty(value) ? null : value;
}
