using System.Text.Json;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

public static class JsonElementExtension
{
    /// <summary>
    /// Gets a value indicating whether this instance is bool.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is bool; otherwise, <c>false</c>.
    /// </value>
    public static bool IsBool(this JsonElement element)
    {
        // Only JSON true and false count; a string "true" or a number does not.
        return element.ValueKind is JsonValueKind.True or JsonValueKind.False;
    }
}
