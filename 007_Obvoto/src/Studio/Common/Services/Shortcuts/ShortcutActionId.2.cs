namespace Obvoto.Studio.Common.Services.Shortcuts;

/// <summary>
/// Identifies a shortcut action.
/// <para>
/// Format: <c>{deviceClass}:{deviceKey}|{actionKey}</c>.
/// </para>
/// </summary>
public static class ShortcutActionId
{
    // The class and the device key are joined with ':'. The class must not contain either separator.
    // The device key may contain ':', so the class separator is matched from the start.
    private const char ClassSeparator = ':';

    // The device key and the action key are joined with '|'. Neither may contain a '|'.
    private const char ActionSeparator = '|';

    /// <summary>
    /// Formats an action ID from its device class, device key and action key.
    /// </summary>
    public static string Format(string deviceClass, string deviceKey, string actionKey)
    {
        ArgumentException.ThrowIfNullOrEmpty(deviceClass);
        ArgumentException.ThrowIfNullOrEmpty(deviceKey);
        ArgumentException.ThrowIfNullOrEmpty(actionKey);

        if (deviceClass.Contains(ClassSeparator) || deviceClass.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Device class must not contain '{ClassSeparator}' or '{ActionSeparator}'.", nameof(deviceClass));
        }
        if (deviceKey.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Device key must not contain '{ActionSeparator}'.", nameof(deviceKey));
        }
        if (actionKey.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Action key must not contain '{ActionSeparator}'.", nameof(actionKey));
        }

        return $"{deviceClass}{ClassSeparator}{deviceKey}{ActionSeparator}{actionKey}";
    }

    /// <summary>
    /// Parses an action ID into its parts. Returns false, when the action ID is malformed.
    /// </summary>
    public static bool TryParse(string actionId, out string deviceClass, out string deviceKey, out string actionKey)
    {
        deviceClass = string.Empty;
        deviceKey = string.Empty;
        actionKey = string.Empty;

        if (string.IsNullOrEmpty(actionId))
        {
            return false;
        }

        // The last '|' is taken because the action key cannot contain one; an index of 0 means an
        // empty device part and the last position means an empty action key.
        int actionSeparatorIndex = actionId.LastIndexOf(ActionSeparator);
        if (actionSeparatorIndex <= 0 || actionSeparatorIndex == actionId.Length - 1)
        {
            return false;
        }

        // Find the class separator from the start, so a device key containing ':' stays intact.
        int classSeparatorIndex = actionId.IndexOf(ClassSeparator);
        // Besides an empty class, this rejects a ':' at or after the action separator, and one
        // right before it, which would leave the device key empty. Example: "a:|x" has the ':' at
        // 1 and the '|' at 2, so it is rejected.
        if (classSeparatorIndex <= 0 || classSeparatorIndex >= actionSeparatorIndex - 1)
        {
            return false;
        }

        deviceClass = actionId[..classSeparatorIndex];
        // With "cam:usb:1|zoom" this gives the class "cam", the device key "usb:1" and the action
        // key "zoom".
        deviceKey = actionId[(classSeparatorIndex + 1)..actionSeparatorIndex];
        actionKey = actionId[(actionSeparatorIndex + 1)..];
        return true;
    }
}
