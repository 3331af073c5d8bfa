/*
 * Builds the parameter list that each Wave device settings model passes to
 * DeviceSettingsBaseModel. Every DeviceSettingParameter is collected once, by reflection over the
 * public static fields of the types nested in DeviceSettingParameters, into a lookup keyed by name
 * without regard to case. For then turns the key names of one mapping table into the matching
 * parameters, in the table's order.
 */
using System.Reflection;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

/// <summary>
/// The settings models of the Wave device families. A family supports the parameters that its key
/// table in <see cref="DeviceSettingKeys"/> maps to a device key.
/// </summary>
internal static class WaveDeviceSupportedParameters
{
    /// <summary>
    /// When two fields carry the same name in any letter case, DistinctBy keeps the first one
    /// found, so ToDictionary never meets a duplicate key.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, DeviceSettingParameter> ParametersByName =
        typeof(DeviceSettingParameters).GetNestedTypes()
            .SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static))
            .Where(field => typeof(DeviceSettingParameter).IsAssignableFrom(field.FieldType))
            .Select(field => (DeviceSettingParameter)field.GetValue(null)!)
            .DistinctBy(parameter => parameter.Name, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(parameter => parameter.Name, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// A key name with no parameter of that name makes the indexer throw KeyNotFoundException, so
    /// constructing the model fails.
    /// </summary>
    internal static List<DeviceSettingParameter> For(IEnumerable<string> keyTableNames) =>
        keyTableNames.Select(name => ParametersByName[name]).ToList();
}

/// <summary>
/// The five legacy families share one mapping and so get equal lists; each constructor call builds
/// a new list.
/// </summary>
public class Wave1DeviceSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.LegacyDeviceMapping.Keys));

public class Wave3DeviceSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.LegacyDeviceMapping.Keys));

public class WaveXLRSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.LegacyDeviceMapping.Keys));

public class WaveXLRDockSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.LegacyDeviceMapping.Keys));

public class WaveNeoDeviceSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.LegacyDeviceMapping.Keys));

public class Wave3MK2SettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.Wave3MK2Mapping.Keys));

public class WaveXLRMK2SettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.WaveXLRMK2Mapping.Keys));

/// <summary>
/// The XLR MK2 and its dock share the XLR MK2 mapping.
/// </summary>
public class WaveXLRMK2DockSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.WaveXLRMK2Mapping.Keys));

public class WaveXLRProSettingsModel() : DeviceSettingsBaseModel(WaveDeviceSupportedParameters.For(DeviceSettingKeys.XlrProMapping.Keys));
