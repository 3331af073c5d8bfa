/*
 * Describes a device setting by name, value type and setting kind; the generic form takes its type
 * from T, and IsMatch compares against an expected parameter before unwrapping the value.
 */
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

public abstract record DeviceSettingParameter(string Name, Type ParameterType, DeviceSettingType SettingType = DeviceSettingType.Device)
{
    public bool IsMatch<T>(DeviceSettingParameter<T> expected, object expectedValue, [NotNullWhen(true)] out T convertedValue) where T : struct
    {
        // Record equality also compares runtime type, so only a DeviceSettingParameter<T> with
        // equal Name and SettingType matches.
        var isMatch = expected.Equals(this);
        convertedValue = default;
        if (!isMatch)
        {
            return false;
        }

        if (expectedValue is T convertedVal)
        {
            convertedValue = convertedVal;
        }
        else
        {
            // A matching parameter with a wrongly typed value throws instead of returning false; a
            // boxed int 5 with T of long throws.
            throw new ArgumentException($"Value is not of type {typeof(T)}", nameof(expectedValue));
        }

        return true;
    }
}

public record DeviceSettingParameter<T>(string Name, DeviceSettingType SettingType = DeviceSettingType.Device) : DeviceSettingParameter(Name, typeof(T), SettingType) where T : struct;
