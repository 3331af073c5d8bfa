using System.Globalization;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

public sealed partial class WebSocketProperty<T>
{
    /// <summary>
    /// Rejects a number outside the range or the enum values that the property advertises. Without
    /// value info, and for non-numeric values, every value passes.
    /// </summary>
    private void ValidateValue(T value, WebSocketValueInfo? valueInfo)
    {
        if (valueInfo is null || value is bool or string || value is not IConvertible convertible)
        {
            return;
        }

        double number = convertible.ToDouble(CultureInfo.InvariantCulture);
        switch (valueInfo.Type)
        {
            case WebSocketValueInfo.RangeType when number < valueInfo.Min || number > valueInfo.Max:
                throw new ArgumentOutOfRangeException(nameof(value), value, $"Property '{PropertyId}' takes values from {valueInfo.Min} to {valueInfo.Max}.");
            case WebSocketValueInfo.EnumType when valueInfo.Values is { } values && !values.Any(listed => listed.Value == number):
                throw new ArgumentOutOfRangeException(nameof(value), value, $"Property '{PropertyId}' takes only its listed values.");
        }
    }
}
