using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Reads the parameters of a <see cref="DeviceAction"/> as typed
/// values.
/// </summary>
/// <remarks>
/// Reads are strict: a missing or wrongly typed parameter raises
/// rather than silently defaulting, so a caller that trusted a
/// malformed shortcut surfaces its mistake instead of doing the wrong
/// thing.
/// </remarks>
public static class DeviceActionParameters
{
    /// <summary>
    /// Reads an integer parameter, raising when the key is absent or is
    /// not an integer.
    /// </summary>
    public static int GetInt32(JsonObject? parameters, string key)
    {
        if (parameters is null)
        {
            throw new ArgumentNullException(nameof(parameters), $"Action parameters are required (missing '{key}').");
        }

        // A key that is present but set to JSON null is reported as missing, just like an absent
        // key.
        if (!parameters.TryGetPropertyValue(key, out var node) || node is null)
        {
            throw new ArgumentException($"Action parameter '{key}' is missing.", nameof(parameters));
        }

        try
        {
            // GetValue<int> throws InvalidOperationException for a value that cannot be read as an
            // int, such as a string or a boolean; that is rewrapped as an ArgumentException.
            return node.GetValue<int>();
        }
        catch (InvalidOperationException ex)
        {
            throw new ArgumentException($"Action parameter '{key}' must be an integer.", nameof(parameters), ex);
        }
    }
}
