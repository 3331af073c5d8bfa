namespace Obvoto.Studio.Common.Services.Shortcuts;

/// <summary>
/// Composes and decomposes the stable action identifiers used by the action surfaces.
/// </summary>
/// <remarks>
/// <para>
/// Format: <c>{deviceClass}:{deviceKey}|{actionKey}</c>
/// </para>
/// <para>
/// The device class is everything before the first colon and the action key is everything
/// after the final pipe, so device keys may contain colons.
/// </para>
/// </remarks>
public static class ShortcutActionId
{
    /// <summary>
    /// Separates the device class / device key from the action key.
    /// </summary>
    private const char ActionSeparator = '|';

    /// <summary>
    /// Separates the device class from the device key.
    /// </summary>
    private const char ClassSeparator = ':';

    /// <summary>
    /// Composes a structured action id.
    /// </summary>
    /// <param name="deviceClass">The provider-assigned device class ("obvoto-studio-key",
    /// "obvoto-studio-dial", "obvoto-studio-pedal", "prompter", "audio-supplemental").</param>
    /// <param name="deviceKey">The serial number for Stream Deck devices, the stable
    /// composite key for prompter or audio.</param>
    /// <param name="actionKey">The action discriminator ("press", "encoder.rotate",
    /// "touch.swipe", "pedal.bind.{guid}", "toggle", "bypass", "mute", ...).</param>
    /// <returns>The composed action id, e.g.
    /// <c>obvoto-studio-dial:0123456789|encoder.rotate</c>.</returns>
    public static string Format(string deviceClass, string deviceKey, string actionKey)
    {
        ArgumentException.ThrowIfNullOrEmpty(deviceClass);
        ArgumentException.ThrowIfNullOrEmpty(deviceKey);
        ArgumentException.ThrowIfNullOrEmpty(actionKey);

        // Parsing takes the class up to the first colon and the action key after the last pipe, so
        // neither separator may appear in a class.
        if (deviceClass.Contains(ClassSeparator) || deviceClass.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Device class must not contain '{ClassSeparator}' or '{ActionSeparator}'.", nameof(deviceClass));
        }

        // Device keys may contain colons, but not pipes.
        if (deviceKey.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Device key must not contain '{ActionSeparator}'.", nameof(deviceKey));
        }

        // A pipe here would move the last-pipe split, and the id would parse back with a different
        // action key.
        if (actionKey.Contains(ActionSeparator))
        {
            throw new ArgumentException($"Action key must not contain '{ActionSeparator}'.", nameof(actionKey));
        }

        return $"{deviceClass}{ClassSeparator}{deviceKey}{ActionSeparator}{actionKey}";
    }

    /// <summary>
    /// Parses a structured action id. Ids without both separators fail parsing.
    /// </summary>
    public static bool TryParse(string actionId, out string deviceClass, out string deviceKey, out string actionKey)
    {
        // On failure the outputs stay empty strings, never null.
        deviceClass = string.Empty;
        deviceKey = string.Empty;
        actionKey = string.Empty;

        if (string.IsNullOrEmpty(actionId))
        {
            return false;
        }

        var separatorIndex = actionId.LastIndexOf(ActionSeparator);

        // Rejects a missing pipe (index -1), a pipe in first position, and a trailing pipe, which
        // would leave an empty action key.
        if (separatorIndex <= 0 || separatorIndex == actionId.Length - 1)
        {
            return false;
        }

        // No device class ever contains ':', so the class is everything before the first
        // colon; the device key is everything between that colon and the action separator.
        var classSeparatorIndex = actionId.IndexOf(ClassSeparator);

        // Requires a non-empty class and at least one device-key character. For example, "a:|c"
        // fails (1 >= 2 - 1), and "a|b:c" fails because its first colon sits after the pipe.
        if (classSeparatorIndex <= 0 || classSeparatorIndex >= separatorIndex - 1)
        {
            return false;
        }

        // For example, "prompter:x:y|toggle" gives class "prompter", key "x:y" and action
        // "toggle".
        deviceClass = actionId[..classSeparatorIndex];
        deviceKey = actionId[(classSeparatorIndex + 1)..separatorIndex];
        actionKey = actionId[(separatorIndex + 1)..];
        return true;
    }
}
