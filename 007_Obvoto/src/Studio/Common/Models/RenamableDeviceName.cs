namespace Obvoto.Studio.Common.Models;

/// <summary>
/// Device display name that can be updated after initialization.
/// </summary>
public sealed class RenamableDeviceName
{
    /// <summary>
    /// Names longer than this keep only their first 32 characters.
    /// </summary>
    public const int MaxLength = 32;

    public RenamableDeviceName(string initialName)
    {
        Value = Clamp(initialName);
    }

    public string Value { get; private set; }

    public event EventHandler? Changed;

    public bool TryApply(string newName)
    {
        // Changed fires only when the stored value actually differs.
        if (!TryNormalize(newName, Value, out var normalized))
            return false;

        Value = normalized;
        Changed?.Invoke(this, EventArgs.Empty);
        return true;
    }

    public static bool TryNormalize(string newName, string currentName, out string normalizedName)
    {
        // Trimming comes before clamping so surrounding spaces do not use up the 32 characters.
        normalizedName = Clamp(newName.Trim());
        // Blank names and names equal to the current one are rejected.
        return normalizedName.Length > 0 && normalizedName != currentName;
    }

    /// <summary>
    /// Trims and clamps a name for display updates outside of a renamable device model.
    /// </summary>
    public static string Normalize(string? name, string fallback)
    {
        var trimmed = name?.Trim() ?? string.Empty;
        // Null or whitespace gives the fallback as is, without clamping it.
        return trimmed.Length == 0 ? fallback : Clamp(trimmed);
    }

    private static string Clamp(string name) => name.Length <= MaxLength ? name : name[..MaxLength];
}
