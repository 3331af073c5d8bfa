/*
 * Every read goes through Get, which opens the hive and the subkey on each call and disposes both,
 * and the typed getters convert its object result. Every write goes through Set, which creates the
 * subkey path when it is absent.
 */
using Microsoft.Win32;
using Obvoto.BaseClasses.Core.Wrapper;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Reads and writes values of the Windows registry in the default view of a hive. A key or value that
/// can't be read gives the default; booleans are stored as DWORD 0 or 1.
/// </summary>
public sealed class RegistryWrapper : IRegistryWrapper
{
    public object? Get(RegistryHive hive, string keyName, string valueName, object? defaultValue = null)
    {
        try
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
            using var key = baseKey.OpenSubKey(keyName);
            // OpenSubKey gives null for a missing key, so the call chain falls back to the
            // default. GetValue already returns the default for a missing value, and the trailing
            // ?? also maps any null read back to it.
            return key?.GetValue(valueName, defaultValue) ?? defaultValue;
        }
        catch (Exception ex) when (ex is System.Security.SecurityException or UnauthorizedAccessException or IOException)
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Calls Get without a default, so a missing value falls to the last arm. A DWORD reads as int
    /// and a QWORD as long. A string counts if it is "True" or "false" in any case, or a number, so
    /// "0" gives false and "2" gives true. Any other type, such as binary, gives defaultValue.
    /// </summary>
    public bool GetBool(RegistryHive hive, string keyName, string valueName, bool defaultValue = false) =>
        Get(hive, keyName, valueName) switch
        {
            int value => value != 0,
            long value => value != 0,
            string text when bool.TryParse(text, out var value) => value,
            string text when int.TryParse(text, out var number) => number != 0,
            _ => defaultValue,
        };

    /// <summary>
    /// Any stored kind becomes text in the invariant culture, so a DWORD 1 yields "1". Only a
    /// missing value or an unreadable key gives defaultValue.
    /// </summary>
    public string? GetString(RegistryHive hive, string keyName, string valueName, string? defaultValue = null) =>
        Get(hive, keyName, valueName) is { } value ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;

    public void Set(RegistryHive hive, string keyName, string valueName, object value, RegistryValueKind valueKind)
    {
        using var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        // CreateSubKey opens the key if it exists and creates every missing level otherwise, so a
        // first write to a new path works. Failures here are not caught, unlike in Get.
        using var key = baseKey.CreateSubKey(keyName, writable: true);
        key.SetValue(valueName, value, valueKind);
    }

    public void SetBool(RegistryHive hive, string keyName, string valueName, bool value) =>
        Set(hive, keyName, valueName, value ? 1 : 0, RegistryValueKind.DWord);

    public void SetString(RegistryHive hive, string keyName, string valueName, string value) =>
        Set(hive, keyName, valueName, value, RegistryValueKind.String);

    public void DeleteValue(RegistryHive hive, string keyName, string valueName)
    {
        using var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        using var key = baseKey.OpenSubKey(keyName, writable: true);
        // With throwOnMissingValue false, a missing value is ignored, and the ?. skips a missing
        // key, so deleting something already absent does nothing.
        key?.DeleteValue(valueName, throwOnMissingValue: false);
    }
}
