using Microsoft.Win32;
using Obvoto.BaseClasses.WinUI.Theme;

namespace Obvoto.BaseClasses.WinUI.Interop;

/// <summary>
/// Reads the Windows app theme ("Choose your app mode") from the current user's personalization settings.
/// </summary>
public static class SystemThemeReader
{
    private const string PersonalizeKey = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";

    public static WindowsTheme ReadSystemTheme()
    {
        if (!OperatingSystem.IsWindows())
        {
            return WindowsTheme.Light;
        }
        using var key = Registry.CurrentUser.OpenSubKey(PersonalizeKey);
        // A missing value means the light theme, as on a new installation.
        return key?.GetValue("AppsUseLightTheme") is int useLightTheme && useLightTheme == 0 ? WindowsTheme.Dark : WindowsTheme.Light;
    }
}
