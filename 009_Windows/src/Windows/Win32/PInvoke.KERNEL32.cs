/*
 * Declares kernel32 calls for module handles, locale data, application user model ids, package
 * names and restart registration, with managed overloads that pin strings and spans into the
 * pointers the native calls take. Pinned memory stays fixed only inside a fixed block, so each
 * overload makes its native call there.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Recovery;

namespace Windows.Win32;

/// <summary>Imports from KERNEL32.dll.</summary>
public static partial class PInvoke
{
    [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GetModuleHandleW", SetLastError = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern HMODULE GetModuleHandle(PCWSTR lpModuleName);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern unsafe int GetLocaleInfoEx(PCWSTR lpLocaleName, uint LCType, PWSTR lpLCData, int cchData);

    /// <summary>Reads locale information LCType of lpLocaleName (the user's default locale when null) into lpLCData.</summary>
    /// <returns>The number of characters written, or 0 on failure (see GetLastError).</returns>
    public static unsafe int GetLocaleInfoEx(string? lpLocaleName, uint LCType, Span<char> lpLCData)
    {
        // lpLCData.Length goes in as cchData, a count of chars rather than bytes; an empty span
        // pins to null with length 0, which GetLocaleInfoEx treats as a request for the needed
        // size.
        fixed (char* lpLCDataLocal = lpLCData)
        {
            // A null lpLocaleName pins to a null pointer, which is what selects the user's default
            // locale.
            fixed (char* lpLocaleNameLocal = lpLocaleName)
            {
                return GetLocaleInfoEx(lpLocaleNameLocal, LCType, lpLCDataLocal, lpLCData.Length);
            }
        }
    }

    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.0")]
    public static extern WIN32_ERROR VerifyApplicationUserModelId(PCWSTR appUserModelId);

    /// <summary>Returns ERROR_SUCCESS when appUserModelId is a well-formed application user model id.</summary>
    public static unsafe WIN32_ERROR VerifyApplicationUserModelId(string appUserModelId)
    {
        fixed (char* appUserModelIdLocal = appUserModelId)
        {
            // A pinned .NET string is followed by a null character, so the pointer is a valid
            // null-terminated PCWSTR.
            return VerifyApplicationUserModelId(new PCWSTR(appUserModelIdLocal));
        }
    }

    /// <summary>
    /// The buffer length is passed in chars through a pointer, and the needed length is written
    /// back there when the buffer is too small.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.0")]
    public static extern unsafe WIN32_ERROR GetCurrentPackageFullName(uint* packageFullNameLength, PWSTR packageFullName);

    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern HRESULT RegisterApplicationRestart(PCWSTR pwzCommandline, REGISTER_APPLICATION_RESTART_FLAGS dwFlags);

    /// <summary>Has Windows restart the application with pwzCommandline after an update or a crash, as dwFlags allow.</summary>
    public static unsafe HRESULT RegisterApplicationRestart(string? pwzCommandline, REGISTER_APPLICATION_RESTART_FLAGS dwFlags)
    {
        // A null pwzCommandline pins to a null pointer, so the native call gets no command line.
        fixed (char* pwzCommandlineLocal = pwzCommandline)
        {
            return RegisterApplicationRestart(new PCWSTR(pwzCommandlineLocal), dwFlags);
        }
    }

    /// <summary>
    /// Withdraws the registration made by RegisterApplicationRestart.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern HRESULT UnregisterApplicationRestart();

    /// <summary>
    /// As with GetCurrentPackageFullName, the length goes in chars through a pointer and comes back
    /// as the needed size when the buffer is short.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.0")]
    public static extern unsafe WIN32_ERROR GetApplicationUserModelId(HANDLE hProcess, uint* applicationUserModelIdLength, PWSTR applicationUserModelId);
}
