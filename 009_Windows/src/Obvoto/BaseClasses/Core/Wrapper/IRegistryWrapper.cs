/*
 * Reads, writes and deletes registry values addressed by hive, key name and value name. Getters
 * accept a default value, which is null or false unless given, and bool and string variants sit
 * beside the object-based Get and Set, which take an explicit RegistryValueKind.
 */
using Microsoft.Win32;

namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IRegistryWrapper
{
    object? Get(RegistryHive hive, string keyName, string valueName, object? defaultValue = null);
    bool GetBool(RegistryHive hive, string keyName, string valueName, bool defaultValue = false);
    string? GetString(RegistryHive hive, string keyName, string valueName, string? defaultValue = null);

    void Set(RegistryHive hive, string keyName, string valueName, object value, RegistryValueKind valueKind);
    void SetBool(RegistryHive hive, string keyName, string valueName, bool value);
    void SetString(RegistryHive hive, string keyName, string valueName, string value);
    void DeleteValue(RegistryHive hive, string keyName, string valueName);
}
