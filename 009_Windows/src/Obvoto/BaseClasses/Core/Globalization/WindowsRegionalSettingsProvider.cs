using System;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Windows.System.UserProfile;
using Windows.Win32;

namespace Obvoto.BaseClasses.Core.Globalization;

/// <summary>
/// Reads regional settings from the Windows operating system. Windows exposes the user's location through
/// GlobalizationPreferences (the system geo-id) and the measurement system as a locale number per locale
/// name.
/// </summary>
public sealed class WindowsRegionalSettingsProvider: IRegionalSettingsProvider {
    /// <summary>
    /// The measurement system locale number: 0 for metric, 1 for imperial.
    /// </summary>
    private const uint MeasureUs = 1;

    private ILogger<WindowsRegionalSettingsProvider> _log;

    public WindowsRegionalSettingsProvider(ILogger<WindowsRegionalSettingsProvider> log) {
        this._log = log;
    }

    /// <summary>
    /// Retrieves the home geographic region from GlobalizationPreferences as a two-letter ISO 3166-1 country
    /// code.
    /// </summary>
    public string? GetHomeRegion() {
        try {
            // Any exception from the WinRT call is logged and turned into no region.
            return GlobalizationPreferences.HomeGeographicRegion;
        } catch (Exception ex) {
            this._log.LogWarning(ex, "Could not read the Windows home region");
            return null;
        }
    }

    /// <summary>
    /// Checks whether the Windows measurement system locale number of the user profile is set to imperial
    /// (1).
    /// </summary>
    public bool UsesImperialUnits() {
        // With LOCALE_RETURN_NUMBER the value comes back as a 32-bit number, so two chars give
        // exactly its four bytes.
        Span<char> buffer = stackalloc char[2];
        // 0x2000000D combines LOCALE_RETURN_NUMBER with LOCALE_IMEASURE; a null locale name reads
        // the user's default locale. A zero result means failure, and the code falls back to
        // metric.
        if (PInvoke.GetLocaleInfoEx(null, 0x2000000D, buffer) == 0) {
            this._log.LogWarning("Could not read the Windows measurement system: {Error}", Marshal.GetLastPInvokeError());
            return false;
        }

        // The four bytes are read back as the number itself, not as text.
        return MemoryMarshal.Read<uint>(MemoryMarshal.AsBytes(buffer)) == MeasureUs;
    }
}
