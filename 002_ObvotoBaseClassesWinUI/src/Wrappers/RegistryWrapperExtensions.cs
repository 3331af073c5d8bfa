using Microsoft.Win32;
using Obvoto.BaseClasses.Core.Wrapper;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Reads the Windows privacy switches of an app capability (such as "microphone") from the consent store: the
/// device-wide switch under HKEY_LOCAL_MACHINE and the user's "let apps access" switch under HKEY_CURRENT_USER.
/// A switch is on unless its value is "Deny".
/// </summary>
public static class RegistryWrapperExtensions
{
    private const string ConsentStoreKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\";

    public static bool SystemWidePermissionGranted(this IRegistryWrapper registry, string appCapabilityKey) =>
        IsAllowed(registry, RegistryHive.LocalMachine, appCapabilityKey);

    public static bool ApplicationsWidePermissionGranted(this IRegistryWrapper registry, string appCapabilityKey) =>
        IsAllowed(registry, RegistryHive.CurrentUser, appCapabilityKey);

    private static bool IsAllowed(IRegistryWrapper registry, RegistryHive hive, string appCapabilityKey) =>
        !string.Equals(registry.GetString(hive, ConsentStoreKey + appCapabilityKey, "Value"), "Deny", StringComparison.OrdinalIgnoreCase);
}
