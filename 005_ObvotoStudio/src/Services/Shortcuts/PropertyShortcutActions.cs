/*
 * Turns a connected device's settable properties into shortcut actions and runs them when pressed.
 * For keeps settable properties that are in the curated set, or all of them when
 * ExposeAllProperties is on. Create then picks a toggle, set/next or increase/decrease shape from
 * the property's data type and value info. Each action key is the property id plus a dotted
 * suffix. A press runs ApplyAsync, which holds a per-device lock while it reads the current value,
 * looks up the descriptor again, computes the new value and writes it back.
 */
using System.Collections.Frozen;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
///     Builds the shortcut actions for a connected device's published properties, driven by the device's
///     <see cref="WebSocketPropertyDescriptor" />s — so any settable property can get sensible defaults without being
///     enumerated here: booleans get a
///     "Toggle <name>" action, single-select values "Set/Next <name> …" actions, and ranges
///     "Increase/Decrease <name>" actions. The initial set is small (enabled, script playing, overlay type, content
///     mode, recording, HUD mode, frame preset); <see cref="ExposeAllProperties" /> opts into a
///     discover-everything set for debugging.
/// </summary>
internal sealed class PropertyShortcutActions(ILocalizationManager localization)
{
    /// <summary>
    /// Share of the full range moved per press before snapping, e.g. a 0–100 range gives a raw step
    /// of 5.
    /// </summary>
    internal const double RangeStepFraction = 0.05;

    private const string ToggleSuffix = "toggle";
    private const string NextSuffix = "next";
    private const string SetSuffix = "set";
    private const string IncreaseSuffix = "increase";
    private const string DecreaseSuffix = "decrease";

    /// <summary>
    /// Only these ids produce actions unless ExposeAllProperties is set.
    /// </summary>
    private static readonly FrozenSet<string> InitialPropertyIds = new[]
    {
        "isEnabled",
        "isScriptPlaying",
        "overlayType",
        "contentMode",
        "isRecording",
        "hudMode",
        "framePreset"
    }.ToFrozenSet();

    /// <summary>
    /// One semaphore per device instance, keyed by reference, so the read-modify-write steps of two
    /// quick presses on the same device cannot interleave and both read the same old value.
    /// </summary>
    private static readonly ConditionalWeakTable<IWebSocketDevice, SemaphoreSlim> PressLocks = new();

    /// <summary>
    ///     Expose a toggle/set/next/range action for every settable property, not the
    ///     curated <see cref="InitialPropertyIds" />. For debugging and property discovery;
    ///     off by default.
    /// </summary>
    public bool ExposeAllProperties { get; init; }

    /// <summary>The deterministic action key for toggling <paramref name="propertyId" />.</summary>
    public static string ToggleKey(string propertyId) => propertyId + "." + ToggleSuffix;

    /// <summary>The deterministic action key for cycling to the next value of <paramref name="propertyId" />.</summary>
    public static string NextKey(string propertyId) => propertyId + "." + NextSuffix;

    /// <summary>The deterministic action key for setting <paramref name="propertyId" /> to a specific enum value.</summary>
    public static string SetKey(string propertyId, int value)
        => $"{propertyId}.{SetSuffix}.{value.ToString(CultureInfo.InvariantCulture)}";

    /// <summary>The deterministic action key for increasing a range <paramref name="propertyId" />.</summary>
    public static string IncreaseKey(string propertyId) => propertyId + "." + IncreaseSuffix;

    /// <summary>The deterministic action key for decreasing a range <paramref name="propertyId" />.</summary>
    public static string DecreaseKey(string propertyId) => propertyId + "." + DecreaseSuffix;

    /// <summary>The actions for <paramref name="device" />'s settable published properties.</summary>
    public IReadOnlyList<DeviceAction> For(IWebSocketDevice device)
    {
        // Properties whose type matches none of the shapes in Create yield no actions, so a
        // property can pass this filter and still contribute nothing.
        return
        [
            .. device.GetSupportedProperties()
                .Where(property => property.IsSettable
                                   && (this.ExposeAllProperties || InitialPropertyIds.Contains(property.PropertyId)))
                .SelectMany(property => Create(device, property))
        ];
    }

    private IEnumerable<DeviceAction> Create(IWebSocketDevice device, WebSocketPropertyDescriptor property)
    {
        if (property.DataType == "bool")
        {
            // Any current value that is not JSON true, including null or a missing value, becomes
            // true, so a toggle from an unknown state turns the property on.
            yield return this.CreateAction(device, property, ToggleKey(property.PropertyId),
                property.ShortcutNames?.Toggle, "Shortcuts_PropertyAction_Toggle", null,
                (descriptor, current) => JsonValue.Create(!(current?.GetValueKind() == JsonValueKind.True)));

            yield break;
        }

        var valueInfo = property.ValueInfo;
        if (string.Equals(valueInfo?.Type, "enum", StringComparison.Ordinal)
            && valueInfo.Values is { Count: > 0 } values)
        {
            // Negative enum values are skipped here and also by the Next check and NextEnumValue.
            foreach (var value in values.Where(candidate => candidate.Value >= 0))
            {
                yield return this.CreateAction(device, property, SetKey(property.PropertyId, value.Value),
                    property.ShortcutNames?.Set?.GetValueOrDefault(value.Value),
                    "Shortcuts_PropertyAction_Set", value.DisplayName,
                    (_, _) => JsonValue.Create(value.Value));
            }

            // Cycling needs at least two non-negative values; with one value, only its Set action
            // exists.
            if (values.Count(candidate => candidate.Value >= 0) > 1)
            {
                // The lambda reads ValueInfo from the descriptor fetched at press time, so the
                // cycle follows the values offered now rather than when the action was built.
                yield return this.CreateAction(device, property, NextKey(property.PropertyId),
                    property.ShortcutNames?.Next, "Shortcuts_PropertyAction_Next", null,
                    (descriptor, current) => JsonValue.Create(NextEnumValue(descriptor.ValueInfo, current)));
            }

            yield break;
        }

        // Ranges missing Min or Max get no actions, because the step is derived from the span.
        if (string.Equals(valueInfo?.Type, "range", StringComparison.Ordinal)
            && valueInfo is { Min: not null, Max: not null })
        {
            yield return this.CreateAction(device, property, IncreaseKey(property.PropertyId),
                property.ShortcutNames?.Increase, "Shortcuts_PropertyAction_Increase", null,
                (descriptor, current) => StepRangeValue(descriptor, current, 1));
            yield return this.CreateAction(device, property, DecreaseKey(property.PropertyId),
                property.ShortcutNames?.Decrease, "Shortcuts_PropertyAction_Decrease", null,
                (descriptor, current) => StepRangeValue(descriptor, current, -1));
        }
    }

    private DeviceAction CreateAction(IWebSocketDevice device, WebSocketPropertyDescriptor property,
        string actionKey, string? declaredName, string nameFormatKey, string? valueName,
        Func<WebSocketPropertyDescriptor, JsonNode?, JsonNode?> nextValue)
    {
        // A name declared by the device wins. Otherwise the localized format is filled with the
        // property name and, for Set actions only, the value's display name.
        var name = declaredName ?? string.Format(CultureInfo.CurrentCulture,
            localization.Get(nameFormatKey), property.Name, valueName);
        return new DeviceAction(actionKey, name,
            async _ =>
            {
                await ApplyAsync(device, property.PropertyId, nextValue);
                return null;
            })
        {
            CategoryId = property.CategoryId
        };
    }

    private static async Task ApplyAsync(IWebSocketDevice device, string propertyId,
        Func<WebSocketPropertyDescriptor, JsonNode?, JsonNode?> nextValue)
    {
        // The semaphore is created with a count of one on the first press for a device and reused
        // after that.
        var pressLock = PressLocks.GetValue(device, _ => new SemaphoreSlim(1, 1));
        await pressLock.WaitAsync();
        try
        {
            var current = await device.GetPropertyAsync(propertyId);
            // The descriptor is fetched again on every press, so a property that has disappeared
            // raises DeviceInvalidStateException before anything is written.
            var descriptor = device.GetSupportedProperties()
                                 .FirstOrDefault(candidate => candidate.PropertyId == propertyId)
                             ?? throw new DeviceInvalidStateException(
                                 $"Property '{propertyId}' isn't available right now.");
            await device.SetPropertyAsync(propertyId, nextValue(descriptor, current));
        }
        finally
        {
            // Releasing in finally means a failed get or set does not block later presses on the
            // same device.
            pressLock.Release();
        }
    }

    internal static int NextEnumValue(WebSocketValueInfo? valueInfo, JsonNode? current)
    {
        var values = valueInfo?.Values?.Where(value => value.Value >= 0).Select(value => value.Value).ToList() ?? [];
        if (values.Count is 0)
        {
            throw new DeviceInvalidStateException("The property offers no values right now.");
        }

        // If the current value is not a number or not in the list, the index is -1 and the result
        // wraps to the first value. With values [0, 2, 5]: current 2 gives 5, and current 5 gives
        // 0. The cast truncates fractional numbers.
        var index = values.IndexOf(TryGetNumber(current) is { } number ? (int)number : -1);
        return values[(index + 1) % values.Count];
    }

    private static JsonNode? StepRangeValue(WebSocketPropertyDescriptor descriptor, JsonNode? current, int direction)
    {
        if (descriptor.ValueInfo is not { Min: { } min, Max: { } max })
        {
            throw new DeviceInvalidStateException($"Property '{descriptor.PropertyId}' has no range right now.");
        }

        var integer = descriptor.DataType == "int";
        // A missing or non-numeric current value starts stepping from min.
        var value = StepRangeValue(TryGetNumber(current) ?? min, direction, min, max, descriptor.ValueInfo.StepSize,
            integer);
        // Integer properties send an integer JSON number, not a double.
        return integer ? JsonValue.Create((int)value) : JsonValue.Create(value);
    }

    internal static double StepRangeValue(double current, int direction, double min, double max,
        double? stepSize, bool isInteger)
    {
        // With min 0, max 100 and stepSize 3, the raw step 5 becomes round(5/3) = 2 units, which
        // is 6. Max keeps the step at one unit or more.
        var step = (max - min) * RangeStepFraction;
        if (stepSize is > 0)
        {
            step = Math.Max(1, Math.Round(step / stepSize.Value)) * stepSize.Value;
        }

        if (isInteger)
        {
            // Rounding uses round-half-to-even, so a range of 0–10 gives 0.5, which rounds to 0
            // and is then raised to 1.
            step = Math.Max(1, Math.Round(step));
        }

        var value = current + direction * step;
        if (stepSize is > 0)
        {
            // Snaps onto the grid anchored at min. With min 1, stepSize 3 and value 8, (8-1)/3
            // rounds to 2, giving 7.
            value = min + Math.Round((value - min) / stepSize.Value) * stepSize.Value;
        }

        // Clamping runs after snapping, so the result stays within min and max even if that leaves
        // it off the grid.
        value = Math.Clamp(value, min, max);
        return isInteger ? Math.Round(value) : value;
    }

    /// <summary>
    /// Only JSON numbers are parsed, using invariant culture on their raw text. Strings, booleans
    /// and null give null.
    /// </summary>
    private static double? TryGetNumber(JsonNode? node)
        => node is JsonValue value && value.GetValueKind() == JsonValueKind.Number
            ? double.Parse(value.ToJsonString(), CultureInfo.InvariantCulture)
            : null;
}
